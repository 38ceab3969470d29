namespace ScheMe
{
    public partial class JQMob
    {
        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder1;

        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::ScheMe.WebUserControls.mod_header mod_header;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder ContentPlaceHolder1;

        protected global::ScheMe.WebUserControls.mod_footer mod_footer;
    }
}
