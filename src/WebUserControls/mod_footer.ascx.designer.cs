namespace ScheMe.WebUserControls
{
    public partial class mod_footer
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFooterMenu;
    }
}
