/*
 * A FormView page with a visit report control. "cmd" chooses the starting mode as on the other
 * form pages, and insert mode is allowed only when isWriteEnabled. The report control is visible
 * only in read-only mode. Every mode change also asks it to rebuild through refreshReport.
 * Deleting a record redirects to Valutazioni.
 */
using CyraVo;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using CyraVo.memLayer;
using CyraVo.logger;

namespace ScheMe
{
    public partial class VRF : UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // verifico comando
                string currCmd = Request.QueryString["cmd"];
                // Runs only on the first request, so postbacks keep the current mode.
                switch (currCmd)
                {
                    case "":
                    case null:
                    case "sel":
                        frmView.ChangeMode(FormViewMode.ReadOnly);
                        break;
                    case "new":
                        if (isWriteEnabled)
                        {
                            frmView.ChangeMode(FormViewMode.Insert);
                            // A new record has no report yet, so the report control is hidden
                            // while inserting.
                            mod_reportVisita.Visible = false;
                        }
                        else
                        {
                            frmView.ChangeMode(FormViewMode.ReadOnly);
                        }
                        break;
                    // Other cmd values keep the mode from the markup and the report's default
                    // visibility.
                    default:
                        break;
                }

            }
        }
        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            // The report shows only in read-only mode. Insert and edit hide it, so it never sits
            // next to an open form.
            if (frmView.CurrentMode == FormViewMode.ReadOnly)
            {
                mod_reportVisita.Visible = true;
            }
            else
            {
                mod_reportVisita.Visible = false;
            }

            // Runs after every mode change, including a switch to a hidden state.
            refreshReport();

        }

        /// <summary>
        /// Any exception from fixReport is logged as a warning and swallowed, so the mode change
        /// still completes.
        /// </summary>
        private void refreshReport()
        {
            // attualizzo rep
            try
            {
                mod_reportVisita.fixReport();
            }
            catch (Exception ex)
            {
                lg.scriviLog(string.Format("Eccezione:{0}{1}",Environment.NewLine,ex),tipoLog.warning);
            }
        }

        protected void ods_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // ritorno a visite...
            Response.Redirect("Valutazioni");

        }

        /// <summary>
        /// A plain property; it is not kept between requests.
        /// </summary>
        public FormViewMode prevMode
        {
            get;
            set;
        }

        protected void frmView_ModeChanging(object sender, FormViewModeEventArgs e)
        {
            prevMode = frmView.CurrentMode;
        }

        protected void ods_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
        {

        }

        protected void ods_Updated(object sender, ObjectDataSourceStatusEventArgs e)
        {

        }

    }
}
