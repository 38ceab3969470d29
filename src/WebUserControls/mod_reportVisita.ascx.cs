/*
 * On the first request, renders the visit report locally in RepVisita. fixReport loads rows from
 * taRepVis for the IdxPaziente value read through ML and the DataVisita query date. It binds those
 * rows as "dsValue" and sets the PrintPage parameter from userIsMedicoRef.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.Reporting.WebForms;
using CyraVo.memLayer;
using System.Data;
using ScheMe_Data;

namespace ScheMe.WebUserControls
{
    public partial class mod_reportVisita : System.Web.UI.UserControl
    {

        protected void Page_Load(object sender, EventArgs e)
        {
            if(!Page.IsPostBack)
            {
                fixReport();
            }
        }

        public void fixReport()
        {

            RepVisita.ProcessingMode = ProcessingMode.Local;
            LocalReport rv1 = RepVisita.LocalReport;
            rv1.EnableExternalImages = true;

            DateTime dataVisita = DateTime.Now;
            try
            {
                // A missing or unparsable DataVisita throws here, and the date stays DateTime.Now.
                // The hyphenated year-month-day form that mod_ElencoVisitePaziente writes parses
                // fine.
                dataVisita = DateTime.Parse(Request.QueryString["DataVisita"]);
            }
            catch { }

            rv1.ReportPath = string.Format("{0}\\ReportVisita.rdlc", ML.CRS("ReportBasePath"));
            DataTable dtx = DtProxy.man.taRepVis.GetData(ML.IntSessionObj("IdxPaziente"), dataVisita);
            rv1.DataSources.Clear();

            // The name "dsValue" has to match the dataset name in ReportVisita.rdlc, or the local
            // report cannot find its data.
            rv1.DataSources.Add(new ReportDataSource("dsValue", dtx));


            // aggiunto 2014.10.03 x stampare piu o meno dati a seconda che sia medico oppure no!
            ReportParameter pageFmtPar;
            // PrintPage is "0" for users holding the "MedicoRef" right. It is "1" for everyone
            // else, including when the right check throws.
            if (userIsMedicoRef)
            {
                pageFmtPar = new ReportParameter("PrintPage", "0");
            }
            else
            {
                pageFmtPar = new ReportParameter("PrintPage", "1");
            }
            rv1.SetParameters(pageFmtPar);

        }
        public bool userIsMedicoRef
        {
            get
            {
                bool answ = false;
                try
                {
                    answ = CyraVo.devicesAuthProxy.stObj.userHasRight("MedicoRef");
                }
                catch { }
                return answ;
            }
        }
    }
}
