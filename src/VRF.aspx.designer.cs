namespace ScheMe
{
    public partial class VRF
    {
        protected global::System.Web.UI.WebControls.Label lblDataVisita;

        protected global::ScheMe.WebUserControls.mod_reportVisita mod_reportVisita;

        protected global::System.Web.UI.WebControls.FormView frmView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
