/*
 * Handles the self-enrollment button with three checks in order: a minimal format check on the
 * entered email, devicesAuthProxy.stObj.checkUserEmail, then checkUserEmailAK with the entered
 * key. When all pass, the browser goes to "jumper" carrying both values. Each failure shows its
 * own message in lblOutRegAuthKey instead.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo;
using CyraVo.memLayer;

namespace ScheMe.WebUserControls
{
    /// <summary>
    /// WebUserControl x auto-enroll tramite inserimento di user/email e authKey...
    /// </summary>
    public partial class mod_enrollByAuthKey : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        protected void btnEnrollByAK_Click(object sender, EventArgs e)
        {
            string email = txtEmailAK.Text.Trim();
            string authKey = txtAuthKey.Text.Trim();
            // IndexOf("@") > 0 requires an at sign after at least one character, so "@host" is
            // refused while "a@" passes.
            if (email != "" && email.IndexOf("@") > 0)
            {
                if (devicesAuthProxy.stObj.checkUserEmail(email))
                {
                    // Both values are URL-encoded so that characters such as '+' or '&' survive.
                    // They arrive as the UserAuthkey and USER_NAME parameters that
                    // mod_enrollByAuthKey's sibling mod_enrollByJumperAuthKey reads.
                    if (devicesAuthProxy.stObj.checkUserEmailAK(email, authKey))
                    {
                        // redirect a jumper con abilitazione immediata.
                        Response.Redirect(string.Format("jumper?UserAuthkey={0}&USER_NAME={1}", HttpUtility.UrlEncode(authKey), HttpUtility.UrlEncode(email)));
                    }
                    else
                    {
                        lblOutRegAuthKey.Text = "Attenzione! auth key NON valida, prego contattare amministratore!";
                        lblOutRegAuthKey.Visible = true;
                    }
                }
                else
                {
                    lblOutRegAuthKey.Text = "Attenzione! email non trovata, prego contattare amministratore!";
                    lblOutRegAuthKey.Visible = true;
                }
            }
            else
            {
                lblOutRegAuthKey.Text = "Attenzione! preogo inserire email valida!";
                lblOutRegAuthKey.Visible = true;
            }
        }

    }
}
