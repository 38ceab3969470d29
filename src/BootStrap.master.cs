/*
 * Master page whose doUpdate refreshes the upHead update panel. Accettazione calls it after a
 * patient is selected so the header shows the new patient.
 */
using CyraVo;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    public partial class Bootstrap : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        public void doUpdate()
        {
            // notifica a controllo top...;
            upHead.Update();
        }

    }
}
