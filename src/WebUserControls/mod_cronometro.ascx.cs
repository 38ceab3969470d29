/*
 * Page_Load has an empty body, so this code-behind adds no server-side behavior to the control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe.WebUserControls
{
    public partial class mod_cronometro : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
