namespace ScheMe
{
    public partial class AccettazioneEdit
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlFiltUno;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsFiltUno;

        protected global::System.Web.UI.WebControls.HiddenField hfMainLblCond;

        protected global::System.Web.UI.WebControls.DropDownList ddlFiltDue;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsFiltDue;

        protected global::System.Web.UI.WebControls.Button btnSave;

        protected global::System.Web.UI.WebControls.FormView frmView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
