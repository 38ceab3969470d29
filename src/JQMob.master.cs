using CyraVo;
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo.memLayer;

namespace ScheMe
{
    public partial class JQMob : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // footer visibile se autenticato oppure con auto-auth fuori dalla pagina Unauth
            if ((Page.User.Identity.IsAuthenticated || CyraVo.user_std.UtSn.isAuth) || (ML.confReadBool("AutoAuth") && !Request.Url.LocalPath.Split('/').Last().Equals("Unauth")))
            {
                // abilita display footer...
                mod_footer.Visible = true;
            }
            else
            {
                // disabilita display footer...
                mod_footer.Visible = false;
            }

        }

        /// <summary>
        /// Substring test on the whole URL including the query string. A name contained in a longer
        /// page name also marks it active.
        /// </summary>
        public string liClass(object nomeElem)
        {
            string answ = "";

            // verifico se l'url contiene il nome passato
            if (Request.Url.ToString().Contains(nomeElem.ToString()))
                answ = "ui-btn-active";

            return answ;
        }
    }
}
