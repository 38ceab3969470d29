/*
 * Sets the frmView FormView's starting mode from the cmd query-string value, redirects to Visite
 * once the ods data source has deleted a record, and remembers the mode being left on each mode
 * switch. The form and its ObjectDataSource lookups are declared in the designer partial.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Data.OleDb;
using ScheMe_Data.DS_ApplicazioneTableAdapters;
using ScheMe_Data.DS_ApplicazioneOldTableAdapters;

namespace ScheMe
{
    /// <summary>
    /// View abitudini al Consumo
    /// </summary>
    public partial class VAC : CyraVo.UserPage
    {
        
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string cmd = Request.QueryString["cmd"];
                // Empty, missing and "sel" all open read-only; any cmd other than these or "new"
                // changes nothing, so the FormView keeps its declared default mode.
                if (cmd == "" || cmd == null || cmd == "sel")
                {
                    frmView.ChangeMode(FormViewMode.ReadOnly);
                }
                else if (cmd == "new")
                {
                    // A "new" request without write permission falls back to read-only rather than
                    // showing the insert template.
                    if (isWriteEnabled)
                    {
                        // --- if ins mode... 
                        frmView.ChangeMode(FormViewMode.Insert);
                    }
                    else
                        frmView.ChangeMode(FormViewMode.ReadOnly);
                }
            }
        }

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {

        }

        #region helpers + ctrl events


        protected void ods_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // go back to main page
            Response.Redirect("Visite");
        }
        #endregion

        #region MANAGE NEW/Edit/SEL
        /// <summary>
        /// Last viewmode
        /// </summary>
        public FormViewMode prevMode { get; set; }

        protected void frmView_ModeChanging(object sender, FormViewModeEventArgs e)
        {
            prevMode = frmView.CurrentMode;
        }
        #endregion
    }
}
