namespace ScheMe
{
    public partial class Visite
    {
        protected global::ScheMe.WebUserControls.mod_ElencoVisitePaziente ElencoVisite;
    }
}
