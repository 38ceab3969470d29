/*
 * Chooses what the user administration page shows. The key-enrollment control appears only when
 * the addDeviceByKey query value matches the string compared here. The admin or unauthorized
 * section is picked by whether stObj reports the "SuperAdmin" right.
 */
using CyraVo;
using static CyraVo.devicesAuthProxy;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    public partial class UserAdmin : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // controllo parametri
            checkVisibCtrl();
        }

        private void checkVisibCtrl()
        {
            // se ho addDeviceByKey e valore corretto
            // setto visibilità da click su logo azienda
            mod_enrollByAuthKey1.Visible = Request.QueryString["addDeviceByKey"] == "ENROLL_KEY_PLACEHOLDER";
            // The two sections are set from the same value, so exactly one of them is visible.
            divAdmin.Visible = userIsAdmin;
            divUnauth.Visible = !userIsAdmin;
        }

        public bool userIsAdmin
        {
            get
            {
                // Any exception while checking the right counts as not admin, so a failed check
                // shows the unauthorized section.
                bool answ = false;
                try
                {
                    // verifico diritto utente
                    answ = stObj.userHasRight("SuperAdmin");
                }
                catch { }

                return answ;
            }
        }
    }
}
