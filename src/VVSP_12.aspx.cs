/*
 * A FormView page for a patient record chosen by the key ML.IntSessionObj returns for
 * "IdxPaziente", the key Accettazione sets. "cmd" chooses the starting mode. When the form item is
 * created, height and weight boxes are filled from the patient's record. Before an insert or
 * update, the Altezza, Peso and CD values are parsed to decimal with any dot turned into a comma.
 * Deleting a record redirects to Valutazioni.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using CyraVo.memLayer;
using ScheMe_Data;

namespace ScheMe
{
    public partial class VVSP_12 : CyraVo.UserPage
    {
        /// <summary>
        /// Proprietà --> idx paziente corrente
        /// </summary>
        /// <returns>int idx paziente corrente</returns>
        protected int idxPaziente
        {
            // Read again on each access, so it follows the patient most recently selected in
            // Accettazione.
            get { return ML.IntSessionObj("IdxPaziente"); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // verifico comando
                string currCmd = Request.QueryString["cmd"];
                // Handled only on the first request; postbacks keep the FormView's mode.
                switch (currCmd)
                {
                    case "":
                    case null:
                    case "sel":
                        frmView.ChangeMode(FormViewMode.ReadOnly);
                        break;
                    case "new":
                        // "new" without write rights falls back to read-only.
                        if (isWriteEnabled)
                        {
                            frmView.ChangeMode(FormViewMode.Insert);
                        }
                        else
                        {
                            frmView.ChangeMode(FormViewMode.ReadOnly);
                        }
                        break;
                    // Any other cmd leaves the mode from the markup.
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
        /// Holds the mode before the latest change, for the current request only.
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

        /// <summary>
        /// Runs each time the FormView builds its item. It fills the txtAltezza and txtPeso boxes
        /// in whichever template is active.
        /// </summary>
        protected void frmView_ItemCreated(object sender, EventArgs e)
        {
            try
            {
                // carico ultimo valore x DW db...
                DS_Applicazione.AnagPazientiRow currRow = DtProxy.man.taAP.getByKey(idxPaziente)[0];
                // gestione pescaggio valori x insert
                TextBox txtA = (TextBox)frmView.FindControl("txtAltezza");
                // The null checks let templates without these boxes pass. A missing patient row or
                // any other failure is swallowed, leaving the boxes as the template set them.
                if (txtA != null)
                    txtA.Text = currRow.Altezza.ToString();

                // gestione pescaggio valori x insert
                TextBox txtP = (TextBox)frmView.FindControl("txtPeso");
                if (txtP != null)
                    txtP.Text = currRow.Peso.ToString();
            }
            catch
            { }
        }
        /// <summary>
        /// decimal.Parse uses the current culture, so replacing "." with "," assumes a comma
        /// decimal separator: "1.75" becomes "1,75" and parses as 1.75. An empty value throws
        /// FormatException, and a null value throws on ToString, which stops the update.
        /// </summary>
        protected void frmView_ItemUpdating(object sender, FormViewUpdateEventArgs e)
        {
            // gestione fix campi x UPDATE...
            e.NewValues["Altezza"] = decimal.Parse(e.NewValues["Altezza"].ToString().Replace(".", ","));
            e.NewValues["Peso"] = decimal.Parse(e.NewValues["Peso"].ToString().Replace(".", ","));
            e.NewValues["CD"] = decimal.Parse(e.NewValues["CD"].ToString().Replace(".", ","));

        }

        /// <summary>
        /// Same conversion as frmView_ItemUpdating, but on e.Values, which holds the fields of a
        /// new record.
        /// </summary>
        protected void frmView_ItemInserting(object sender, FormViewInsertEventArgs e)
        {
            // gestione fix campi x INSERT...
            e.Values["Altezza"] = decimal.Parse(e.Values["Altezza"].ToString().Replace(".", ","));
            e.Values["Peso"] = decimal.Parse(e.Values["Peso"].ToString().Replace(".", ","));
            e.Values["CD"] = decimal.Parse(e.Values["CD"].ToString().Replace(".", ","));
        }
    }
}
