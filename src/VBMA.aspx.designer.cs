namespace ScheMe
{
    public partial class VBMA
    {
        protected global::System.Web.UI.WebControls.FormView frmView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsFukudaIpot;
    }
}
