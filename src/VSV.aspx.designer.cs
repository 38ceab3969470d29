namespace ScheMe
{
    public partial class VSV
    {
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsLavoro;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsPesce;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsCereali;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsStileVita;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsFreqAll;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsMezzoTrasp;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsVerdure;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsLegumi;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsFrutta;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsNoci;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsGrassi;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsVino;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsCarneLatt;
    }
}
