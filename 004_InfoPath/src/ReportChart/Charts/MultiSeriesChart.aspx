<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SingleChart.aspx.cs" Inherits="ReportChart.Charts.SingleChart" %>
<%@ Register Assembly="System.Web.DataVisualization" Namespace="System.Web.UI.DataVisualization.Charting" TagPrefix="asp" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>多系列图表</title></head>
<body>
<form id="form1" runat="server">
<asp:Chart ID="Chart1" runat="server">
<Titles><asp:Title Name="Title1" /><asp:Title Name="Title2" /></Titles>
<Legends><asp:Legend Name="Default" /></Legends>
<Series>
<asp:Series Name="Series1" />
<asp:Series Name="Series2" />
<asp:Series Name="Series3" />
</Series>
<ChartAreas><asp:ChartArea Name="ChartArea1" /><asp:ChartArea Name="ChartArea2" /><asp:ChartArea Name="ChartArea3" /></ChartAreas>
</asp:Chart>
<br />XML<br /><asp:TextBox ID="XMLTextBox" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
<br />Schema<br /><asp:TextBox ID="SchemaTextBox" runat="server" TextMode="MultiLine" Rows="8" Columns="80" />
</form>
</body>
</html>
