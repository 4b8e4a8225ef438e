<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Application.aspx.cs" Inherits="InfoPath.Admin.Application" %>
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
<asp:Button ID="btnExcelExp" runat="server" OnClick="btnExcelExp_Click" />
<asp:Button ID="btnExcelImp" runat="server" OnClick="btnExcelImp_Click" />
<asp:Button ID="btnExcelExp0" runat="server" Text="导出可导入的Excel" OnClick="btnExcelExp0_Click" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:Panel ID="Panel1" runat="server">
<uc1:ExcelImport ID="ExcelImport1" runat="server" />
<asp:Button ID="FinishImport" runat="server" Text="导入" OnClick="FinishImport_Click" />
</asp:Panel>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ApplicationID" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:BoundField DataField="ApplicationID" />
<asp:BoundField DataField="ApplicationName" />
<asp:BoundField DataField="Description" />
<asp:BoundField DataField="CreateDate" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="ApplicationID" DataNavigateUrlFormatString="ApplicationAdd.aspx?mode=edit&amp;id={0}" />
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
</Columns>
</asp:GridView>
<asp:DropDownList ID="Tbpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Tbpage_SelectedIndexChanged" /><asp:Label ID="Lgrid" runat="server" />
</form>
</body>
</html>
