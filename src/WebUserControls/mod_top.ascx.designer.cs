namespace ScheMe.WebUserControls
{
    public partial class mod_top
    {
        protected global::System.Web.UI.Timer Timer1;

        protected global::System.Web.UI.WebControls.HyperLink hlUserAdmin_xs;

        protected global::System.Web.UI.WebControls.Image logoSW_xs;

        protected global::System.Web.UI.WebControls.Image logoSW;

        protected global::System.Web.UI.WebControls.Image testoSW;

        protected global::System.Web.UI.WebControls.HyperLink hlUserAdmin;
    }
}
