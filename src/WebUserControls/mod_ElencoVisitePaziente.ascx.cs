/*
 * Turns a click in the visit grid into navigation. grView_RowCommand saves the clicked button's
 * CommandArgument in lastCmd. GridView raises grView_SelectedIndexChanged after RowCommand for a
 * Select command in the same postback. That handler reads the row's DataVisita key, passes it to
 * ML.setSessionVal, and redirects to the page that lastCmd names.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo.memLayer;


namespace ScheMe.WebUserControls
{
    public partial class mod_ElencoVisitePaziente : System.Web.UI.UserControl
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// This value lasts only for the current request, which is enough because RowCommand and
        /// SelectedIndexChanged fire in the same postback.
        /// </summary>
        public string lastCmd { get; set; }

        protected void grView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            lastCmd = e.CommandArgument.ToString();
        }

        protected int IdxPaziente 
        {
            get
            {
                return ML.IntSessionObj("IdxPaziente");
            }
        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Falls back to the current time when the row has no convertible DataVisita. In that
            // case the session value is not set, but the redirect still carries the fallback date.
            DateTime dataVisita = DateTime.Now;
            // qui devo mettere in sessionObj il valore che serve per le pagine successive... ossia la dataVisita...
            try
            {
                dataVisita = Convert.ToDateTime(grView.SelectedDataKey["DataVisita"]);
                CyraVo.memLayer.ML.setSessionVal("DataVisita", dataVisita);
            }
            catch { }

            // reindir
            switch (lastCmd)
            {
                // Each Sel/New pair targets one page with cmd=sel or cmd=new, which VVSP_345's
                // Page_Load maps to read-only or insert mode. The date goes out as four-digit
                // year, month and day joined by hyphens. A lastCmd not listed matches no case and
                // causes no redirect here.
                case "SelVVSP_12":
                    Response.Redirect(string.Format("VVSP_12?cmd=sel&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "NewVVSP_12":
                    Response.Redirect(string.Format("VVSP_12?cmd=new&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "SelVVSP_345":
                    Response.Redirect(string.Format("VVSP_345?cmd=sel&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "NewVVSP_345":
                    Response.Redirect(string.Format("VVSP_345?cmd=new&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "SelVBMA":
                    Response.Redirect(string.Format("VBMA?cmd=sel&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "NewVBMA":
                    Response.Redirect(string.Format("VBMA?cmd=new&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "SelVL":
                    Response.Redirect(string.Format("VL?cmd=sel&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "NewVL":
                    Response.Redirect(string.Format("VL?cmd=new&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "SelVRF":
                    Response.Redirect(string.Format("VRF?cmd=sel&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
                case "NewVRF":
                    Response.Redirect(string.Format("VRF?cmd=new&DataVisita={0:yyyy-MM-dd}", dataVisita));
                    break;
            }
            // Reached only when no case above redirected, since Response.Redirect ends the
            // response. "edit" opens AccettazioneEdit for the row's IdxPaziente key instead of a
            // visit page.
            if (lastCmd == "edit")
            {
                Response.Redirect(string.Format("AccettazioneEdit?IdxPaziente={0}", grView.SelectedDataKey["IdxPaziente"]));
            }
        }
        

    }
}
