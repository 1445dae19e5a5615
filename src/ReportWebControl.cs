/*
 * Loads a report template each time the control renders, then writes either the report's HTML into
 * the page or, when format is PDF, exports a PDF file and writes a link to it. The reportFile,
 * format and pdfFile properties are read only inside Render, so they must be set before the page
 * renders.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace SELTANIA.RReport
{
	public class ReportWebControl : System.Web.UI.WebControls.WebControl
	{
         private string m_repFile = "";
        [Category("Data")]
        [Description("Report template file")]
        public string reportFile
        {
            get { return m_repFile; }
            set { m_repFile = value; }
        }
        private string m_format = "HTML";
        [Category("Data")]
        [Description("Format")]
        public string format
        {
            get { return m_format; }
            set { m_format = value; }
        }
        private string m_pdfFile = "report.pdf";
        [Category("Data")]
        [Description("PDF File")]
        public string pdfFile
        {
            get { return m_pdfFile; }
            set { m_pdfFile = value; }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            RReport.Report rep = new RReport.Report();
            // When the import fails, only an error text naming the file is written.
            if (rep.importReport(m_repFile) == false)
                writer.Write("Error loading " + m_repFile);
            else
            {
                // The comparison ignores case, so "pdf" or "Pdf" also selects the PDF path, and
                // any other value produces HTML with DHTML turned on.
                if (format.ToUpper().CompareTo("PDF") != 0)
                    rep.setDHTMLActive(true);
                rep.disablePrinting(true);
                rep.prepare();

                rep.endReport();
                
                
                if (format.ToUpper().CompareTo("PDF") == 0)
                {
                    rep.exportPDF(m_pdfFile);
                    // The link uses the same pdfFile string as both its href and its text.
                    writer.Write("<a href=\"" + m_pdfFile + "\">" + m_pdfFile + " </a>");
                }
                else
                {
                    writer.Write(rep.getHTML());
                }
            }
        }
	};

}
