namespace ScheMe.WebUserControls
{
    public partial class mod_reportVisita
    {
        protected global::Microsoft.Reporting.WebForms.ReportViewer RepVisita;
    }
}
