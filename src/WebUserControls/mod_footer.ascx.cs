/*
 * Footer menu helper shaped like mod_bottom but with different CSS class names. Page_Load hides
 * divFooterMenu when ML.isInSessionObject reports no "USER_NAME". liClass and hasPaziente are
 * exposed for the menu items.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo.memLayer;

namespace ScheMe.WebUserControls
{
    public partial class mod_footer : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if(!ML.isInSessionObject("USER_NAME"))
            {
                divFooterMenu.Visible = false;
            }
        }

        /// <summary>
        /// Unlike mod_bottom, there is no class for an inactive item, so the result can be empty or
        /// start with a space. For example, an item whose name is not in the URL, other than
        /// Accettazione, with no "Paziente", gives " ui-state-disabled".
        /// </summary>
        public string liClass(object nomeElem)
        {
            string cls = "";
            string s = nomeElem.ToString();

            if (Request.Url.ToString().Contains(s))
                cls = "ui-btn-active";

            if (!s.Contains("Accettazione"))
            {
                // disabilito se non ho paziente accettato..
                if(!ML.isInSessionObject("Paziente"))
                {
                    cls += " ui-state-disabled";
                }
            }
            return cls;
        }

        public bool hasPaziente
        {
            get
            {
                bool answ = false;
                if(ML.isInSessionObject("Paziente"))
                {
                    answ = true;
                }
                return answ;
            }
        }
    }
}
