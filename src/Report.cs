/*
 * Loads an XML report template, turns each /report/text element into an HTML div and can draw the
 * same texts onto one PDF page. importReport must succeed before prepare, and prepare must run
 * before exportPDF because it fills m_items. m_html keeps growing with each prepare call, and
 * endReport wraps it once DHTML is on.
 */
using System.Web;
using System.Xml;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;

namespace SELTANIA.RReport
{
	public class Report
	{
		private XmlDocument m_template = new XmlDocument();
		private XmlNodeList m_items;
		private bool m_dhtml;
		private string m_html = "";

		public bool importReport(string file)
		{
			try
			{
				m_template.Load(file);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public void setDHTMLActive(bool active)
		{
			m_dhtml = active;
		}

		// This engine has no printer output, so there is nothing to disable.
		public void disablePrinting(bool disable)
		{
		}

		public void prepare()
		{
			m_items = m_template.SelectNodes("/report/text");
			foreach (XmlElement item in m_items)
			{
				// XmlConvert parses and writes the numbers without culture formatting, so y="70.5"
				// comes out as top:70.5px.
				string style = " style=\"position:absolute;left:" + XmlConvert.ToString(position(item, "x")) + "px;top:" + XmlConvert.ToString(position(item, "y")) + "px\"";
				m_html += "<div" + (m_dhtml ? style : "") + ">" + HttpUtility.HtmlEncode(item.InnerText) + "</div>";
			}
		}

		public void endReport()
		{
			// The relative outer div is the box that the absolutely placed texts are measured
			// from.
			if (m_dhtml)
				m_html = "<div style=\"position:relative;height:842px\">" + m_html + "</div>";
		}

		public string getHTML()
		{
			return m_html;
		}

		public void exportPDF(string file)
		{
			PdfDocument document = new PdfDocument();
			XGraphics graphics = XGraphics.FromPdfPage(document.AddPage());
			XFont font = new XFont("DejaVu Sans", 12);
			foreach (XmlElement item in m_items)
				graphics.DrawString(item.InnerText, font, XBrushes.Black, position(item, "x"), position(item, "y"), XStringFormats.TopLeft);
			document.Save(file);
		}

		private static double position(XmlElement item, string name)
		{
			return XmlConvert.ToDouble(item.GetAttribute(name));
		}
	}
}
