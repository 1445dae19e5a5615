/*
 * Each test writes a template to a temp file, renders ReportWebControl into a string and checks
 * the markup. All tests share the single m_pdf path.
 */
using System.IO;
using System.Web.UI;
using SELTANIA.RReport;
using Xunit;

public class ReportWebControlTests
{
	/// <summary>
	/// The parser turns &amp;amp; into &amp;, and HtmlEncode turns it back, so the HTML test
	/// expects "A &amp;amp; B".
	/// </summary>
	private const string m_report = "<report><text x=\"40\" y=\"70.5\">A &amp; B</text></report>";
	private static string m_pdf = Path.GetTempFileName();

	private static string render(string template, string format)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, template);
		StringWriter writer = new StringWriter();
		new ReportWebControl { reportFile = file, format = format, pdfFile = m_pdf }.RenderControl(new HtmlTextWriter(writer));
		return writer.ToString();
	}

	[Fact]
	public void HtmlPlacesEachTextOnThePage()
	{
		Assert.Equal("<div style=\"position:relative;height:842px\"><div style=\"position:absolute;left:40px;top:70.5px\">A &amp; B</div></div>", render(m_report, "HTML"));
	}

	[Fact]
	public void PdfIsWrittenAndLinked()
	{
		Assert.Equal("<a href=\"" + m_pdf + "\">" + m_pdf + " </a>", render(m_report, "Pdf"));
		Assert.StartsWith("%PDF", File.ReadAllText(m_pdf));
	}

	[Fact]
	public void UnloadableTemplateWritesError()
	{
		// "<report>" is never closed, so loading the template fails.
		Assert.StartsWith("Error loading /", render("<report>", "HTML"));
	}
}
