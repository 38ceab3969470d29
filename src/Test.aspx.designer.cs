namespace ScheMe
{
    public partial class Test
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::ScheMe.WebUserControls.mod_cronometro mod_cronometro;
    }
}
