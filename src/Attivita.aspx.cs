/*
 * Hosts a file-upload user control, and Page_Load is empty, so what the page does comes from its
 * markup and that control.
 */
using CyraVo;
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;

using CyraVo.memLayer;
using ScheMe_Data;

namespace ScheMe
{
    public partial class Attivita : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
