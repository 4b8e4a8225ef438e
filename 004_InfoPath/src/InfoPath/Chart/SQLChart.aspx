<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SQLChart.aspx.cs" Inherits="InfoPath.Chart.SQLChart" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/ExcelImport.ascx" TagName="ExcelImport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titApplication" runat="server" /></h3>
<asp:Label ID="dscApplication" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddApplication" runat="server" OnClick="btnaddApplication_Click" />
<asp:Button ID="btnExcelExp" runat="server" Text="导出Excel" OnClick="btnExcelExp_Click" />
<asp:Button ID="btnExcelImp" runat="server" Text="导入Excel" OnClick="btnExcelImp_Click" />
<asp:Button ID="btnExcelExp0" runat="server" Text="导出可导入的Excel" OnClick="btnExcelExp0_Click" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:Panel ID="Panel1" runat="server">
<uc1:ExcelImport ID="ExcelImport1" runat="server" />
<asp:Button ID="FinishImport" runat="server" Text="导入" OnClick="FinishImport_Click" />
</asp:Panel>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:BoundField DataField="ChartName" HeaderText="ChartName" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="PageType" HeaderText="PageType" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="ChartType" HeaderText="ChartType" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="CreateDate" HeaderText="CreateDate" HtmlEncode="false" NullDisplayText=" " />
<asp:HyperLinkField DataTextField="ID" DataNavigateUrlFields="ID" DataNavigateUrlFormatString="SQLChartAdd.aspx?mode=edit&amp;ID={0}" />
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
<asp:BoundField DataField="DataType" HeaderText="DataType" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="ChartTitle" HeaderText="ChartTitle" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="Palette" HeaderText="Palette" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="BackGradient" HeaderText="BackGradient" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="BackHatch" HeaderText="BackHatch" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="BorderlineDash" HeaderText="BorderlineDash" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="BackColor" HeaderText="BackColor" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="BackImage" HeaderText="BackImage" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="Width" HeaderText="Width" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="Height" HeaderText="Height" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="SQL1" HeaderText="SQL1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="SQL2" HeaderText="SQL2" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="SQL3" HeaderText="SQL3" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="DetailSQL1" HeaderText="DetailSQL1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="Series1" HeaderText="Series1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="Series2" HeaderText="Series2" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="Series3" HeaderText="Series3" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="SeriesType1" HeaderText="SeriesType1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="SeriesType2" HeaderText="SeriesType2" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="SeriesType3" HeaderText="SeriesType3" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="xField1" HeaderText="xField1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="xField2" HeaderText="xField2" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="xField3" HeaderText="xField3" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="yFields1" HeaderText="yFields1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="yFields2" HeaderText="yFields2" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="yFields3" HeaderText="yFields3" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="seriesGroupByField1" HeaderText="seriesGroupByField1" HtmlEncode="false" NullDisplayText=" " />
<asp:BoundField DataField="otherFields1" HeaderText="otherFields1" HtmlEncode="false" NullDisplayText=" " />
</Columns>
</asp:GridView>
<asp:DropDownList ID="Tbpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Tbpage_SelectedIndexChanged" /><asp:Label ID="Lgrid" runat="server" />
</form>
</body>
</html>
