<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SQLChartAdd.aspx.cs" Inherits="InfoPath.Chart.SQLChartAdd" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titAddChart" runat="server" /></h3>
<table>
<tr><td>ChartName</td><td><asp:TextBox ID="ChartName" runat="server" /></td></tr>
<tr><td>ChartTitle</td><td><asp:TextBox ID="ChartTitle" runat="server" /></td></tr>
<tr><td>ChartType</td><td><asp:TextBox ID="ChartType" runat="server" Text="Column" ToolTip="Column / Bar / Line / Pie ..." /></td></tr>
<tr><td>PageType</td><td><asp:TextBox ID="PageType" runat="server" Text="Single" ToolTip="Single / MultiSeries / CrossTable" /></td></tr>
<tr><td>DataType</td><td><asp:TextBox ID="DataType" runat="server" ToolTip="空 (SQL) / Excel / XML：SQL1 为文件路径" /></td></tr>
<tr><td>Palette</td><td><asp:TextBox ID="Palette" runat="server" Text="BrightPastel" /></td></tr>
<tr><td>BackGradient</td><td><asp:TextBox ID="BackGradient" runat="server" Text="TopBottom" /></td></tr>
<tr><td>BackHatch</td><td><asp:TextBox ID="BackHatch" runat="server" Text="None" /></td></tr>
<tr><td>BorderlineDash</td><td><asp:TextBox ID="BorderlineDash" runat="server" Text="Solid" /></td></tr>
<tr><td>BackColor</td><td><asp:TextBox ID="BackColor" runat="server" Text="#FFFFFF" /></td></tr>
<tr><td>BackImage</td><td><asp:TextBox ID="BackImage" runat="server" /></td></tr>
<tr><td>Width</td><td><asp:TextBox ID="Width" runat="server" Text="600" /></td></tr>
<tr><td>Height</td><td><asp:TextBox ID="Height" runat="server" Text="400" /></td></tr>
<tr><td>SQL1</td><td><asp:TextBox ID="SQL1" runat="server" TextMode="MultiLine" Rows="3" Columns="80" /></td></tr>
<tr><td>SQL2</td><td><asp:TextBox ID="SQL2" runat="server" TextMode="MultiLine" Rows="3" Columns="80" /></td></tr>
<tr><td>SQL3</td><td><asp:TextBox ID="SQL3" runat="server" TextMode="MultiLine" Rows="3" Columns="80" /></td></tr>
<tr><td>DetailSQL1</td><td><asp:TextBox ID="DetailSQL1" runat="server" TextMode="MultiLine" Rows="3" Columns="80" /></td></tr>
<tr><td>Series1</td><td><asp:TextBox ID="Series1" runat="server" /></td></tr>
<tr><td>Series2</td><td><asp:TextBox ID="Series2" runat="server" /></td></tr>
<tr><td>Series3</td><td><asp:TextBox ID="Series3" runat="server" /></td></tr>
<tr><td>SeriesType1</td><td><asp:TextBox ID="SeriesType1" runat="server" /></td></tr>
<tr><td>SeriesType2</td><td><asp:TextBox ID="SeriesType2" runat="server" /></td></tr>
<tr><td>SeriesType3</td><td><asp:TextBox ID="SeriesType3" runat="server" /></td></tr>
<tr><td>xField1</td><td><asp:TextBox ID="xField1" runat="server" /></td></tr>
<tr><td>xField2</td><td><asp:TextBox ID="xField2" runat="server" /></td></tr>
<tr><td>xField3</td><td><asp:TextBox ID="xField3" runat="server" /></td></tr>
<tr><td>yFields1</td><td><asp:TextBox ID="yFields1" runat="server" /></td></tr>
<tr><td>yFields2</td><td><asp:TextBox ID="yFields2" runat="server" /></td></tr>
<tr><td>yFields3</td><td><asp:TextBox ID="yFields3" runat="server" /></td></tr>
<tr><td>seriesGroupByField1</td><td><asp:TextBox ID="seriesGroupByField1" runat="server" /></td></tr>
<tr><td>otherFields1</td><td><asp:TextBox ID="otherFields1" runat="server" /></td></tr>
</table>
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /><asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
</form>
</body>
</html>
