/*
 * A FormView page that picks its starting mode from the "cmd" query value. Missing, empty or "sel"
 * gives read-only, and "new" gives insert when isWriteEnabled is true. It returns to Valutazioni
 * after a delete and keeps the previous mode during a mode change.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using CyraVo.memLayer;

namespace ScheMe
{
    public partial class VL : CyraVo.UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // verifico comando
                string currCmd = Request.QueryString["cmd"];
                // Runs only on the first request. Postbacks keep the FormView's current mode.
                switch (currCmd)
                {
                    case "":
                    case null:
                    case "sel":
                        frmView.ChangeMode(FormViewMode.ReadOnly);
                        break;
                    case "new":
                        // Users without write rights who ask for "new" get the read-only view.
                        if (isWriteEnabled)
                        {
                            frmView.ChangeMode(FormViewMode.Insert);
                        }
                        else
                        {
                            frmView.ChangeMode(FormViewMode.ReadOnly);
                        }
                        break;
                    // Unrecognized cmd values leave the mode set in the markup.
                    default:
                        break;
                }

            }
        }
        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
        }
        protected void ods_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // ritorno a visite...
            Response.Redirect("Valutazioni");
        }

        /// <summary>
        /// Not stored in view state, so the value does not survive to the next postback.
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
    }
}
