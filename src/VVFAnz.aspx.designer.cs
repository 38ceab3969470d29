namespace ScheMe
{
    public partial class VVFAnz
    {
        protected global::System.Web.UI.WebControls.FormView frmView;
        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
