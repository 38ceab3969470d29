namespace ScheMe
{
    public partial class VVFGT
    {
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
