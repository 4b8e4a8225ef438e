<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ClickChart.aspx.cs" Inherits="ReportChart.Charts.ClickChart" %>
<%@ Register Assembly="System.Web.DataVisualization" Namespace="System.Web.UI.DataVisualization.Charting" TagPrefix="asp" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>钻取图表</title></head>
<body>
<form id="form1" runat="server">
<asp:Chart ID="Chart1" runat="server" OnClick="Chart1_Click">
<Titles><asp:Title Name="Title1" /><asp:Title Name="Title2" /></Titles>
<Legends><asp:Legend Name="Default" /></Legends>
<ChartAreas><asp:ChartArea Name="ChartArea1" /></ChartAreas>
</asp:Chart>
<asp:Chart ID="Chart2" runat="server">
<Titles><asp:Title Name="Title1" /></Titles>
<ChartAreas><asp:ChartArea Name="ChartArea1" /></ChartAreas>
</asp:Chart>
</form>
</body>
</html>
