namespace ScheMe.WebUserControls
{
    public partial class mod_ElencoVisitePaziente
    {
        protected global::System.Web.UI.WebControls.GridView grView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
