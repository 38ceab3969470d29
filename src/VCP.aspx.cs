/*
 * Opens frmView in read-only or insert mode depending on the cmd query-string value and write
 * permission, returns to Visite after ods deletes a record, and stores the outgoing mode before
 * every mode change. The designer partial supplies frmView, ods and odsPlaccheVas.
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
    /// View Consumo Pasti
    /// </summary>
    public partial class VCP : CyraVo.UserPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Mode is chosen only on the first request; on postbacks the FormView carries its mode
            // in its own state, so edit and cancel commands are not overridden here.
            if (!Page.IsPostBack)
            {
                string cmd = Request.QueryString["cmd"];
                if (cmd == "" || cmd == null || cmd == "sel")
                {
                    frmView.ChangeMode(FormViewMode.ReadOnly);
                }
                else if (cmd == "new")
                {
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


        /// <summary>
        /// Response.Redirect ends this response, so the form is not re-rendered around the record
        /// that was just deleted.
        /// </summary>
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
