namespace ScheMe
{
    public partial class Bootstrap
    {
        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference2;

        protected global::Microsoft.AspNet.Web.Optimization.WebForms.BundleReference BundleReference1;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder head;

        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::System.Web.UI.UpdatePanel upHead;

        protected global::ScheMe.WebUserControls.mod_top mod_top;

        protected global::System.Web.UI.UpdatePanel upnContent;

        protected global::System.Web.UI.WebControls.ContentPlaceHolder MainContent;

        protected global::System.Web.UI.UpdatePanel uppFooter;

        protected global::ScheMe.WebUserControls.mod_bottom mod_bottom;

        protected global::System.Web.UI.WebControls.PlaceHolder PlaceHolder2;
    }
}
