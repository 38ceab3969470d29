namespace ScheMe.WebUserControls
{
    public partial class mod_enrollByEmail
    {
        protected global::System.Web.UI.WebControls.TextBox txtEmailReq;

        protected global::System.Web.UI.WebControls.Button btnReqNewKey;

        protected global::System.Web.UI.WebControls.Label lblOutUnauth;
    }
}
