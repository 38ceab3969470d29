/*
 * Has no page logic; its designer partial declares just the ElencoVisite user control.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    public partial class Visite : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
