<%@ Page Language="C#" %>
<%@ Register TagPrefix="rr" Namespace="SELTANIA.RReport" Assembly="RReport" %>
<rr:ReportWebControl runat="server" reportFile="report.xml" format="PDF" />
<rr:ReportWebControl runat="server" reportFile="report.xml" />
