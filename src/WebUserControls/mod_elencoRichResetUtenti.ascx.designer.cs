namespace ScheMe.WebUserControls
{
    public partial class mod_elencoRichResetUtenti
    {
        protected global::System.Web.UI.WebControls.GridView grView;

        protected global::System.Web.UI.WebControls.ObjectDataSource ods;
    }
}
