/*
 * Code-behind for a form page that shows, inserts, updates or deletes one record through frmView
 * and its data source ods. Page_Load picks the FormView mode from the cmd query value, and only on
 * the first request. ItemCreated pre-fills height and weight from the row that taAP.getByKey
 * returns for the IdxPaziente value read through ML. The Inserting and Updating handlers turn six
 * text fields into decimals before ods receives them. After a delete, the user is sent to
 * "Valutazioni".
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo;
using CyraVo.memLayer;

namespace ScheMe
{
    public partial class VVSP_345 : CyraVo.UserPage
    {
        protected int idxPaziente
        {
            get
            {
                return ML.IntSessionObj("IdxPaziente");
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                string cmd = Request.QueryString["cmd"];
                // A missing cmd, or "sel", shows the record read-only. "new" opens Insert only
                // when isWriteEnabled from the base page is true, and falls back to read-only
                // otherwise. Any other cmd value leaves the mode unchanged.
                if (string.IsNullOrEmpty(cmd) || cmd == "sel")
                {
                    frmView.ChangeMode(FormViewMode.ReadOnly);
                }
                else if (cmd == "new")
                {
                    if (isWriteEnabled)
                    {
                        frmView.ChangeMode(FormViewMode.Insert);
                    }
                    else
                    {
                        frmView.ChangeMode(FormViewMode.ReadOnly);
                    }
                }
            }
        }

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {

        }

        protected void ods_Deleted(object sender, ObjectDataSourceStatusEventArgs e)
        {
            Response.Redirect("Valutazioni");
        }

        /// <summary>
        /// frmView_ModeChanging sets this to the mode in effect just before a change. It is a plain
        /// property of the page object, so it keeps that value only for the rest of the current
        /// request.
        /// </summary>
        public System.Web.UI.WebControls.FormViewMode prevMode { get; set; }
        protected void frmView_ModeChanging(object sender, FormViewModeEventArgs e)
        {
            prevMode = frmView.CurrentMode;
        }

        protected void frmView_ItemCreated(object sender, EventArgs e)
        {
            try
            {
                // getByKey(...)[0] throws when no row matches the key, and the empty catch then
                // leaves both boxes as they were. FindControl returns null in a template without
                // the box, and the null checks skip it.
                ScheMe_Data.DS_Applicazione.AnagPazientiRow pz = ScheMe_Data.DtProxy.man.taAP.getByKey(idxPaziente)[0];
                TextBox txtAltezza = (TextBox)frmView.FindControl("txtAltezza");
                if (txtAltezza != null) txtAltezza.Text = pz.Altezza.ToString();
                TextBox txtPeso = (TextBox)frmView.FindControl("txtPeso");
                if (txtPeso != null) txtPeso.Text = pz.Peso.ToString();
            }
            catch { }
        }

        protected void frmView_ItemUpdating(object sender, FormViewUpdateEventArgs e)
        {
            // Each value is turned to text, every dot is replaced by a comma, and the result goes
            // to decimal.Parse under the current culture. For example, "1.75" becomes "1,75",
            // which reads as 1.75 where the comma is the decimal separator. An empty or
            // non-numeric entry throws FormatException and a null entry throws on ToString, so the
            // update does not go ahead.
            e.NewValues["Altezza"] = decimal.Parse(e.NewValues["Altezza"].ToString().Replace(".", ","));
            e.NewValues["Peso"] = decimal.Parse(e.NewValues["Peso"].ToString().Replace(".", ","));
            e.NewValues["CD"] = decimal.Parse(e.NewValues["CD"].ToString().Replace(".", ","));
            e.NewValues["ES"] = decimal.Parse(e.NewValues["ES"].ToString().Replace(".", ","));
            e.NewValues["EB"] = decimal.Parse(e.NewValues["EB"].ToString().Replace(".", ","));
            e.NewValues["FT"] = decimal.Parse(e.NewValues["FT"].ToString().Replace(".", ","));
        }

        protected void frmView_ItemInserting(object sender, FormViewInsertEventArgs e)
        {
            // Uses the same conversion as frmView_ItemUpdating, here on e.Values for a new record,
            // with the same exceptions on empty or malformed fields.
            e.Values["Altezza"] = decimal.Parse(e.Values["Altezza"].ToString().Replace(".", ","));
            e.Values["Peso"] = decimal.Parse(e.Values["Peso"].ToString().Replace(".", ","));
            e.Values["CD"] = decimal.Parse(e.Values["CD"].ToString().Replace(".", ","));
            e.Values["ES"] = decimal.Parse(e.Values["ES"].ToString().Replace(".", ","));
            e.Values["EB"] = decimal.Parse(e.Values["EB"].ToString().Replace(".", ","));
            e.Values["FT"] = decimal.Parse(e.Values["FT"].ToString().Replace(".", ","));
        }
    }
}
