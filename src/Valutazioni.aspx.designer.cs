namespace ScheMe
{
    public partial class Valutazioni
    {
        protected global::ScheMe.WebUserControls.mod_ElencoVisitePaziente ElencoVisite;
    }
}
