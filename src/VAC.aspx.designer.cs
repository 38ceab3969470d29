namespace ScheMe
{
    public partial class VAC
    {
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsFamMCCV;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsIpertens;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsIpertensYtd;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsDiabete;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsDiabeteYtd;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsIpercolest;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsIpercolestYtd;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsFumo;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsFumoYtd;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsAlcool;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsAlcoolYtd;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsSovrapp;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsSovrappYtd;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsSedent;
        protected global::System.Web.UI.WebControls.ObjectDataSource odsAdesTerap;
    }
}
