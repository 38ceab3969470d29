namespace ScheMe
{
    public partial class jumper
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ScheMe.WebUserControls.mod_enrollByJumperAuthKey mod_enrollByJumperAuthKey1;
    }
}
