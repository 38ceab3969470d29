/*
 * Entry page: every request calls stObj.clearAllUserData and then redirects to Accettazione, so
 * the page never renders content of its own.
 */
using CyraVo;
using static CyraVo.devicesAuthProxy;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // pulizia dati utente
            stObj.clearAllUserData();

            // goto accettazione
            Response.Redirect("Accettazione");
        }
    }
}
