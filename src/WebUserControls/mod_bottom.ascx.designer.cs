namespace ScheMe.WebUserControls
{
    public partial class mod_bottom
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFooterMenu;
    }
}
