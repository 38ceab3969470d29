/*
 * Hosts the visit list control ElencoVisite. VBMA, VL, VRF and VVSP_12 redirect here after a
 * delete.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using ScheMe_Data;
using CyraVo.memLayer;
using CyraVo.logger;

namespace ScheMe
{
    public partial class Valutazioni : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
