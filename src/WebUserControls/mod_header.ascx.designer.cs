namespace ScheMe.WebUserControls
{
    public partial class mod_header
    {
        protected global::System.Web.UI.Timer Timer1;

        protected global::System.Web.UI.WebControls.Label lblVers;
    }
}
