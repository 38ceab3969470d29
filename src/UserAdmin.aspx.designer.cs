namespace ScheMe
{
    public partial class UserAdmin
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divUnauth;

        protected global::ScheMe.WebUserControls.mod_enrollByAuthKey mod_enrollByAuthKey1;

        protected global::ScheMe.WebUserControls.mod_enrollByEmail mod_enrollByEmail1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divAdmin;

        protected global::ScheMe.WebUserControls.mod_elencoRichResetUtenti mod_elencoRichResetUtenti1;
    }
}
