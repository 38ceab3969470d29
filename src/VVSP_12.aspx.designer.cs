namespace ScheMe
{
    public partial class VVSP_12
    {
        protected global::System.Web.UI.WebControls.FormView frmView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsSP;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsGL;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsSA;

        protected global::System.Web.UI.WebControls.ObjectDataSource odsRP;
    }
}
