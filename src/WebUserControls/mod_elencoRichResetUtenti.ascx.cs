/*
 * Admin grid of user accounts. grView_RowCommand stores the clicked button's CommandArgument in
 * lastCmd. grView_SelectedIndexChanged, raised after it in the same postback, takes the selected
 * row's USER_NAME key and runs the matching taUtenti action. It then rebinds the grid so the
 * changed row shows.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo.memLayer;


namespace ScheMe.WebUserControls
{
    public partial class mod_elencoRichResetUtenti : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public string lastCmd { get; set; }
        protected void btnNew_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false instead of throwing for anything Convert.ToBoolean rejects, such as DBNull
        /// or the text "yes". A null value also yields false.
        /// </summary>
        public bool toBool(object value)
        {
            bool answ = false;
            try
            {
                answ = Convert.ToBoolean(value);
            }
            catch { }

            return answ;
        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            string email = "";
            try
            {
                email = grView.SelectedDataKey["USER_NAME"].ToString();
            }
            catch { }
            // A row without a readable USER_NAME key leaves email empty, so no action runs, though
            // the grid is still rebound.
            if (email != "")
            {
                switch (lastCmd)
                {
                    case "+1": // bonus singolo
                        CyraVo.devicesAuthProxy.stObj.taUtenti.UpdateNumAuth(1, email);
                        break;

                    case "-1": // tolgo
                        CyraVo.devicesAuthProxy.stObj.taUtenti.UpdateNumAuth(-1, email);
                        break;

                    // Both commands share one call, so it makes no difference here which of the
                    // two buttons was clicked. ToggleAttivo receives a fresh
                    // pseudoRandomString(20) along with the email.
                    case "Disattiva":
                    case "Attiva":
                        CyraVo.devicesAuthProxy.stObj.taUtenti.ToggleAttivo(CyraVo.CyravoStrings.pseudoRandomString(20), email);
                        break;

                    case "NoReset":
                        CyraVo.devicesAuthProxy.stObj.taUtenti.rejectResetAK(email);
                        break;

                    case "ResetKeyAndDevices":
                        CyraVo.devicesAuthProxy.stObj.taUtenti.ResetKeyAndDevices(CyraVo.CyravoStrings.pseudoRandomString(20), email);
                        break;

                    // The auth key is looked up again by email. When no row comes back, the
                    // exception is swallowed, myAuthKey stays empty and no mail is sent.
                    case "SendMail":
                        string myAuthKey = "";
                        try
                        {
                            myAuthKey = CyraVo.devicesAuthProxy.stObj.taUtenti.getByEmail(email)[0].authKey;
                        }
                        catch { }
                        if (email != "" && myAuthKey != "")
                        {
                            CyraVo.devicesAuthProxy.stObj.sendEmailAuthKey(email, myAuthKey, "ScheMe Authorization");
                        }
                        break;
                }

            }
            grView.DataBind();
        }

        protected void grView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            lastCmd = e.CommandArgument.ToString();
        }
    }
}
