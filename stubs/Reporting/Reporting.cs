// Stand-in for Microsoft.Reporting.WebForms (a report renderer, not served here and not rebuilt):
// the ReportViewer renders each data source as an HTML table and lists the report parameters; it keeps its
// report between postbacks of the same page.
// No .rdlc file is read.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Reporting.WebForms
{
    public enum ProcessingMode { Local, Remote }

    public class ReportDataSource
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }
    }

    public class ReportParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }

        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }

    public class LocalReport
    {
        /// <summary>
        /// Ignored here; the real LocalReport uses it to decide whether images with external
        /// addresses are shown.
        /// </summary>
        public bool EnableExternalImages { get; set; }
        public string ReportPath { get; set; }
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();
        internal List<ReportParameter> Parameters { get; } = new List<ReportParameter>();

        public void SetParameters(ReportParameter parameter)
        {
            Parameters.RemoveAll(p => p.Name == parameter.Name);
            Parameters.Add(parameter);
        }
    }

    public class ReportViewer : WebControl
    {
        /// <summary>
        /// Stored but never read; the real ReportViewer renders a ServerReport from a report server
        /// in Remote mode.
        /// </summary>
        public ProcessingMode ProcessingMode { get; set; }
        private LocalReport localReport;

        /// <summary>il report, tenuto in sessione tra i postback della stessa pagina (una nuova richiesta ne apre uno vuoto)</summary>
        public LocalReport LocalReport
        {
            get
            {
                if (localReport != null) return localReport;
                string key = "ReportViewer:" + UniqueID;
                localReport = Page.IsPostBack ? Page.Session[key] as LocalReport : null;
                if (localReport == null) Page.Session[key] = localReport = new LocalReport();
                return localReport;
            }
        }

        protected override void RenderContents(HtmlTextWriter w)
        {
            foreach (ReportDataSource ds in LocalReport.DataSources)
            {
                DataTable tab = ds.Value as DataTable;
                if (tab == null) continue;
                w.Write("<table class=\"report\" data-source=\"{0}\"><tr>", HttpUtility.HtmlAttributeEncode(ds.Name));
                foreach (DataColumn c in tab.Columns) w.Write("<th>{0}</th>", HttpUtility.HtmlEncode(c.ColumnName));
                w.Write("</tr>");
                foreach (DataRow r in tab.Rows)
                {
                    w.Write("<tr>");
                    foreach (object v in r.ItemArray) w.Write("<td>{0}</td>", HttpUtility.HtmlEncode(v));
                    w.Write("</tr>");
                }
                w.Write("</table>");
            }
            w.Write("<ul class=\"report-parameters\">");
            foreach (ReportParameter p in LocalReport.Parameters)
            {
                w.Write("<li>{0}={1}</li>", HttpUtility.HtmlEncode(p.Name), HttpUtility.HtmlEncode(p.Value));
            }
            w.Write("</ul>");
        }
    }
}
