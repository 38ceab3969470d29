namespace ScheMe
{
    public partial class Accettazione
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlFiltUno;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsFiltUno;

        protected global::System.Web.UI.WebControls.HiddenField hfMainLblCond;

        protected global::System.Web.UI.WebControls.DropDownList ddlFiltDue;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsFiltDue;

        protected global::System.Web.UI.WebControls.TextBox txtSearch;

        protected global::System.Web.UI.WebControls.LinkButton lbtnNew;

        protected global::System.Web.UI.WebControls.GridView grView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
