/*
 * Lists patients in a grid filtered by two linked drop-down lists, where "*" in the first list
 * disables the second. Changing either filter rebinds the grid. Selecting a row looks up the
 * patient by key and passes the key and a name-and-birth-date string to ML. It then refreshes the
 * master page header. If the row command that caused the selection had the argument "edit", the
 * page redirects to AccettazioneEdit with the key and both filters.
 */
using CyraVo;
using CyraVo.memLayer;
using ScheMe_Data;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ScheMe
{
    public partial class Accettazione : UserPage

    {
        /// <summary>
        /// Holds the CommandArgument of this postback's row command. It is a plain property and is
        /// not kept between requests, so it has a value only because GridView raises RowCommand
        /// before SelectedIndexChanged in the same postback.
        /// </summary>
        public string lastCmd { get; set; }

        /// <summary>
        /// Reads and writes the first drop-down directly, so redirects carry whatever is selected
        /// at that moment.
        /// </summary>
        protected string selFiltroUno
        {
            get
            {
                return ddlFiltUno.SelectedValue;
            }
            set
            {
                ddlFiltUno.SelectedValue = value;
            }
        }

        protected string selFiltroDue
        {
            get
            {
                return ddlFiltDue.SelectedValue;
            }
            set
            {
                ddlFiltDue.SelectedValue = value;
            }
        }

        /// <summary>
        /// Work runs only on the first request, so filter choices and the hidden field are not
        /// reset by postbacks. "Paziente" is the key that grView_SelectedIndexChanged fills in
        /// later.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // inizilizzazione variabili sessione
            if (!Page.IsPostBack)
            {
                // inizilizza
                ML.emptySessionVal("Paziente");
                // A HiddenField posts its value back, so this value is still there on later
                // postbacks without being computed again.
                hfMainLblCond.Value = ML.cdv("BaseLabel");

// stato controlli
                this.ddlFiltDue.Enabled = false;

            }
        }

        protected void btnNew_Click(object sender, EventArgs e)
        {
            // No IdxPaziente is passed, so AccettazioneEdit reads 0 and opens in insert mode.
            Response.Redirect(string.Format("AccettazioneEdit?selFiltUno={0}&selFiltDue={1}", selFiltroUno, selFiltroDue));
        }

        protected void grView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Starts at 0, so if the lookup below fails, an "edit" redirect still goes out with
            // IdxPaziente=0, which AccettazioneEdit treats as a new patient.
            int idpaz = 0;
            // A bad key, an empty result from getByKey (indexing [0] throws) or a master page of
            // another type ends the block silently. Later steps such as the header refresh are
            // then skipped.
            try
            {
                idpaz = Convert.ToInt32(grView.SelectedDataKey["IdxPaziente"]);
                // salvo sessione ultimo paziente
                ML.setSessionVal("IdxPaziente", idpaz);

// ulteriori valori di informazione
                DS_Applicazione.AnagPazientiRow rowPaz = DtProxy.man.taAP.getByKey(idpaz)[0];


                
                // Builds text such as "Cognome Nome (05/03/1970)", in day/month/year order.
                string infoPaz = string.Format("{0} {1} ({2:dd/MM/yyyy})",rowPaz.Cognome, rowPaz.Nome, rowPaz.DataNasc);
                ML.setSessionVal("Paziente", infoPaz);

// notifica modifica a master
                ((Bootstrap)Page.Master).doUpdate();
            }
            catch { }
            // Runs even when the try block failed, because the catch swallows the exception.
            if (lastCmd == "edit")
            {
                // passo al dato selezionato!
                Response.Redirect(string.Format("AccettazioneEdit?IdxPaziente={0}&selFiltUno={1}&selFiltDue={2}", idpaz, selFiltroUno, selFiltroDue));
            }

        }

        protected void grView_RowCommand(object sender, GridViewCommandEventArgs e)
        {
            // Stored for grView_SelectedIndexChanged, which reads it later in the same postback.
            lastCmd = e.CommandArgument.ToString();
        }

        /// <summary>
        /// Called with untyped values. A string longer than _maxChar is cut to _maxChar characters
        /// and "[...]" is appended: a 50-character value with max 40 becomes 45 characters. A null
        /// _stringa returns "". A _maxChar that cannot be converted returns the whole string,
        /// because curVal was already set.
        /// </summary>
        public string stringTrim(object _stringa, object _maxChar)
        {
            string curVal = "";
            try
            {
                curVal = _stringa.ToString();

                // controllo lunghezza lat 40 e lat40
                if (curVal.Length > Convert.ToInt32(_maxChar))
                {
                    curVal = curVal.Substring(0, Convert.ToInt32(_maxChar)) + "[...]";
                }
            }
            catch
            {

            }

            return curVal;
        }

        protected void ddlFiltUno_SelectedIndexChanged(object sender, EventArgs e)
        {
            // "*" stands for no filter, so the second list is usable only when a specific first
            // value is chosen.
            ddlFiltDue.Enabled = ddlFiltUno.SelectedValue != "*";
            ddlFiltDue.DataBind();
            updateElencoPazienti();
        }

        private void updateElencoPazienti()
        {
            // Rebinding makes the grid query its data source again with the current filter
            // selections.
            grView.DataBind();
        }

        protected void ddlFiltDue_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateElencoPazienti();
        }
    }
}
