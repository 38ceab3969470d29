/*
 * Opens a patient record from the query string: IdxPaziente 0 means insert mode, otherwise edit
 * mode. setFilters then preselects two label drop-downs from the query string. For an existing
 * patient with "*" in either filter, it reads the labels through taP2L instead. salvaGruppi
 * replaces the patient's stored labels with the current selections. It runs after a successful
 * insert, which then redirects back here in edit mode, and from the save button. The button is
 * enabled by filter changes and disabled again after a save.
 */
using CyraVo;
using ScheMe_Data;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CyraVo.memLayer;
using CyraVo.logger;

namespace ScheMe
{
    public partial class AccettazioneEdit : System.Web.UI.Page
    {
        /// <summary>
        /// property storing idx paziente for controls
        /// </summary>
        protected int IdxPaziente
        {
            // Recomputed on each access. Any failure in ML.QSI gives 0, which Page_Load treats as
            // a new patient.
            get
            {
                int answ = 0;
                try
                {
                    answ = ML.QSI("IdxPaziente");
                }
                catch
                {
                }
                return answ;
            }
        }

        /// <summary>
        /// property storing filtro selezionato 1
        /// </summary>
        protected string selFiltUno
        {
            // Returns "" when the value cannot be read. setFilters treats "" as nothing to
            // preselect.
            get
            {
                string answ = "";
                try
                {
                    answ = ML.QSS("selFiltUno");
                }
                catch
                {
                }
                return answ;
            }
        }

        /// <summary>
        /// property storing filtro selezionato 2
        /// </summary>
        protected string selFiltDue
        {
            get
            {
                string answ = "";
                try
                {
                    answ = ML.QSS("selFiltDue");
                }
                catch
                {
                }
                return answ;
            }
        }

        /// <summary>
        /// Runs only on the first request. The FormView mode and the hidden field are set before
        /// setFilters, which reads both IdxPaziente and hfMainLblCond.Value.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!Page.IsPostBack)
            {
                // decido se carico paz selezionato...
                if (IdxPaziente == 0)
                {
                    // sono in nuovo
                    frmView.ChangeMode(FormViewMode.Insert);

// nascondo bottone salva
                    btnSave.Visible = false;
                }
                else
                {
                    // sono in edit
                    frmView.ChangeMode(FormViewMode.Edit);

// mostro bottone salva
                    btnSave.Visible = true;

                }
                // stringa condizione filtro etichettatura
                hfMainLblCond.Value = ML.cdv("BaseLabel");
                // init filtri
                setFilters();
            }
        }

        /// <summary>
        /// Trace for IdxPaziente=7 with selFiltUno "*": the first query uses the hidden field's
        /// condition, and its first row's CodLabel becomes filter one. A second query, using that
        /// code as the condition, gives filter two. If the first query returns no rows, both
        /// filters keep their query-string values.
        /// </summary>
        private void setFilters()
        {
            // init stato disabilitato
            ddlFiltUno.Enabled = false;
            // Both lists start disabled. Only the branches below enable them, so a missing filter
            // leaves its list locked.
            ddlFiltDue.Enabled = false;

            // vars
            string currFiltUno = selFiltUno;
            string currFiltDue = selFiltDue;

            // elenco da db se non ho i filtri
            if (IdxPaziente != 0)
            {
                // leggo se ne ho almeno uno...
                if (currFiltUno == "*" || currFiltDue == "*")
                {
                    // leggo da db
                    DS_Applicazione.Pazienti2LabelsDataTable tabL = DtProxy.man.taP2L.getByIdxPaz(IdxPaziente, hfMainLblCond.Value);
                    // The second lookup runs only when the first returns at least one row, so
                    // currFiltUno is a real code and not "*".
                    if (tabL.Rows.Count > 0)
                    {
                        // setto label 1
                        currFiltUno = tabL[0].CodLabel;

// ora altri
                        tabL = DtProxy.man.taP2L.getByIdxPaz(IdxPaziente, currFiltUno);
                        // With no matching row, filter two keeps its query-string value.
                        if (tabL.Rows.Count > 0)
                        {
                            // setto label 2
                            currFiltDue = tabL[0].CodLabel;
                        }
                    }
                }

            }

            // se c'è un filtro uno lo imposto...
            if (currFiltUno != "")
            {
                // Binding first fills the items so SelectedValue can find the value. A value not
                // in the list makes the setter throw.
                ddlFiltUno.DataBind();
                ddlFiltUno.SelectedValue = currFiltUno;
                ddlFiltUno.Enabled = true;
            }

            // se c'è un filtro due lo imposto...
            if (currFiltDue != "")
            {
                // Enabled before binding, and only when filter one is a real code. This matches
                // the rule in ddlFiltUno_SelectedIndexChanged.
                ddlFiltDue.Enabled = (currFiltUno != "*");
                ddlFiltDue.DataBind();
                ddlFiltDue.SelectedValue = currFiltDue;
            }
        }

        protected void frmView_ModeChanged(object sender, EventArgs e)
        {
            // Sends the user back to the list once the form returns to read-only. The redirect
            // check stops a second redirect from being issued while one is already in progress.
            if (frmView.CurrentMode == FormViewMode.ReadOnly && !Response.IsRequestBeingRedirected)
            {
                Response.Redirect("Accettazione");
            }
        }

        protected void ddlFiltUno_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same rule as setFilters: "*" in the first list locks the second list.
            ddlFiltDue.Enabled = ddlFiltUno.SelectedValue != "*";
            ddlFiltDue.DataBind();
            // ripristino selezione salva
            btnSave.Enabled = true;
        }

        protected void ddlFiltDue_SelectedIndexChanged(object sender, EventArgs e)
        {
            // ripristino selezione salva
            btnSave.Enabled = true;
        }

        /// <summary>
        /// The insert's return value is taken as the new patient key. If the conversion fails, the
        /// error is logged, newid stays 0, and neither label saving nor the redirect happens.
        /// </summary>
        protected void ods_Inserted(object sender, ObjectDataSourceStatusEventArgs e)
        {
            // recupero ok
            int newid = 0;
            try
            {
                newid = Convert.ToInt32(e.ReturnValue.ToString());
            }
            catch (Exception ex)
            {
                lg.scriviLog(string.Format("Errore in redirect post creazione paziente{0}{1}", Environment.NewLine, ex));
            }

            // Labels are saved before the redirect, because the redirect ends page processing. The
            // redirect reopens the new patient in edit mode with the same filter selections.
            if (newid > 0)
            {
                // salvo le cose...
                salvaGruppi(newid);

                // on to edit...
                Response.Redirect(string.Format("AccettazioneEdit?IdxPaziente={0}&selFiltUno={1}&selFiltDue={2}", newid, ddlFiltUno.SelectedValue, ddlFiltDue.SelectedValue));

            }

        }

        protected void btnSave_Click(object sender, EventArgs e)
        {
            // Uses the query-string key. On a new patient the button is hidden, so this runs only
            // in edit mode.
            salvaGruppi(IdxPaziente);
        }

        private void salvaGruppi(int currIdxPaz)
        {
            // When filter one is "*", nothing is written: existing labels stay and the button
            // remains enabled.
            if (ddlFiltUno.SelectedValue != "*")
            {
                // elimino precedenti
                DtProxy.man.taP2L.deleteByIdxPaz(currIdxPaz);

                // inserisco
                DtProxy.man.taP2L.Insert(currIdxPaz, ddlFiltUno.SelectedValue);

// verifica inserimento 2
                if (ddlFiltDue.SelectedValue != "*")
                {
                    // Example: Uno "A", Due "*" stores one label; Uno "A", Due "B" stores two.
                    DtProxy.man.taP2L.Insert(currIdxPaz, ddlFiltDue.SelectedValue);
                }


                // ripristino blocco salva
                btnSave.Enabled = false;
            }
        }

        protected void rblSex_PreRender(object sender, EventArgs e)
        {
            // Selected items get the primary style and the rest the default style. Any earlier
            // class is removed first, so each item ends with exactly one class value.
            RadioButtonList rbl = (RadioButtonList)sender;

            // aro default
            foreach (ListItem li in rbl.Items)
            {

                li.Attributes.Remove("class");
                if (li.Selected)
                {
                    li.Attributes.Add("class", "form-control btn btn-primary btn-xs");
                }
                else
                {
                    li.Attributes.Add("class", "form-control btn btn-default btn-xs");
                }
            }
        }

        protected void rblSex_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Applies the same styling rule as rblSex_PreRender, right after the selection
            // changes.
            RadioButtonList rbl = (RadioButtonList)sender;

            // aro default
            foreach (ListItem li in rbl.Items)
            {

                li.Attributes.Remove("class");
                if (li.Selected)
                {
                    li.Attributes.Add("class", "form-control btn btn-primary btn-xs");
                }
                else
                {
                    li.Attributes.Add("class", "form-control btn btn-default btn-xs");
                }
            }
        }
    }
}
