namespace ScheMe.WebUserControls
{
    public partial class mod_fileUpload
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divNewEdit;

        protected global::System.Web.UI.WebControls.Button btnAdd;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divFileUpl;

        protected global::System.Web.UI.WebControls.FileUpload FileUpload1;

        protected global::System.Web.UI.WebControls.Button btnUpload;

        protected global::System.Web.UI.WebControls.GridView grView;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsFile;
    }
}
