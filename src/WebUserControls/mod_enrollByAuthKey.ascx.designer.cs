namespace ScheMe.WebUserControls
{
    public partial class mod_enrollByAuthKey
    {
        protected global::System.Web.UI.WebControls.TextBox txtEmailAK;

        protected global::System.Web.UI.WebControls.TextBox txtAuthKey;

        protected global::System.Web.UI.WebControls.Button btnEnrollByAK;

        protected global::System.Web.UI.WebControls.Label lblOutRegAuthKey;
    }
}
