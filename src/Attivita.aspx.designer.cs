namespace ScheMe
{
    public partial class Attivita
    {
        protected global::ScheMe.WebUserControls.mod_fileUpload mod_fileUpload1;
    }
}
