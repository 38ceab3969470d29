namespace ScheMe
{
    public partial class VVSP_345
    {
        protected global::System.Web.UI.WebControls.FormView frmView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
