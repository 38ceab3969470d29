/*
 * Sets frmView's starting mode from the cmd query string, redirects to Visite after ods deletes a
 * record, and records the outgoing mode on each switch. Each time the FormView builds a template
 * it also looks up the current patient, whose index comes from the session, and copies that row's
 * Altezza and Peso values into the txtAltezza and txtPeso boxes when the template contains them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using ScheMe_Data;
using CyraVo;

namespace ScheMe
{
    /// <summary>
    /// View Valutazione della persona
    /// </summary>
    public partial class VVFAnz : CyraVo.UserPage
    {

        #region helpers + ctrl events

        /// <summary>
        /// Read from the "IdxPaziente" session entry through CyraVo.memLayer.ML on every access;
        /// the page keeps no copy.
        /// </summary>
        private int idxPaziente { get { return CyraVo.memLayer.ML.IntSessionObj("IdxPaziente"); } }

        protected void Page_Load(object sender, EventArgs e)
        {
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

        /// <summary>
        /// No mode is checked, so the copy runs for whichever template the FormView creates, not
        /// only insert; FindControl returns null for templates without these boxes, and the null
        /// checks skip them.
        /// </summary>
        protected void frmView_ItemCreated(object sender, EventArgs e)
        {
            // Any exception from the lookup, the [0] access or the conversions is swallowed,
            // leaving the boxes with whatever their template set.
            try
            {
                // imposto valori peso ed altezza da preserh SE in new...
                var pazRow = DtProxy.man.taAP.getByKey(idxPaziente)[0];
                TextBox txtAltezza = (TextBox)frmView.FindControl("txtAltezza");
                if (txtAltezza != null)
                    txtAltezza.Text = pazRow.Altezza.ToString();
                TextBox txtPeso = (TextBox)frmView.FindControl("txtPeso");
                if (txtPeso != null)
                    txtPeso.Text = pazRow.Peso.ToString();
            }
            catch
            {
            }

        }
        #endregion
    }
}
