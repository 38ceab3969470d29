/*
 * Lets a user with a known email ask for a new auth key. It applies the same minimal format check
 * and checkUserEmail as mod_enrollByAuthKey. It then calls reqResetAuthKey with the email and the
 * value ML.confReadString returns for "adminEmail", and lblOutUnauth shows the outcome.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo;
using CyraVo.memLayer;

namespace ScheMe.WebUserControls
{
    public partial class mod_enrollByEmail : System.Web.UI.UserControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// invia richiesta di reset dell'auth key all'amministratore del sistema.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnReqNewKey_Click(object sender, EventArgs e)
        {
            string email = txtEmailReq.Text.Trim();
            // Requires an '@' after at least one character, so empty input and "@host" both get
            // the invalid-email message.
            if (email != "" && email.IndexOf("@") > 0)
            {
                if (devicesAuthProxy.stObj.checkUserEmail(email))
                {
                    devicesAuthProxy.stObj.reqResetAuthKey(email, ML.confReadString("adminEmail"));
                    lblOutUnauth.Text = "Richiesta inoltrata all'amministratore, attendere sua risposta alla casella email indicata.";
                    lblOutUnauth.Visible = true;
                }
                else
                {
                    lblOutUnauth.Text = "Attenzione! email non trovata, prego contattare amministratore!";
                    lblOutUnauth.Visible = true;
                }
            }
            else
            {
                lblOutUnauth.Text = "Attenzione! preogo inserire email valida!";
                lblOutUnauth.Visible = true;
            }

        }
    }
}
