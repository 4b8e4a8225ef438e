<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Dept.aspx.cs" Inherits="InfoPath.Admin.Dept" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/ExcelImport.ascx" TagName="ExcelImport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titDept" runat="server" /></h3>
<asp:Label ID="dscDept" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddDept" runat="server" OnClick="btnaddDept_Click" />
<asp:Button ID="btnExcelExp" runat="server" OnClick="btnExcelExp_Click" />
<asp:Button ID="btnExcelImp" runat="server" OnClick="btnExcelImp_Click" />

<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:Panel ID="Panel1" runat="server">
<uc1:ExcelImport ID="ExcelImport1" runat="server" />
<asp:Button ID="FinishImport" runat="server" Text="导入" OnClick="FinishImport_Click" />
</asp:Panel>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="DeptID" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging" OnRowDeleting="GridView1_RowDeleting">
<Columns>
<asp:BoundField DataField="DeptID" />
<asp:BoundField DataField="DeptName" />
<asp:BoundField DataField="Description" />
<asp:BoundField DataField="CreateDate" />
<asp:BoundField DataField="CorpID" />
<asp:BoundField DataField="BranchID1" />
<asp:BoundField DataField="DeptFatherID" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="DeptID" DataNavigateUrlFormatString="DeptAdd.aspx?mode=edit&amp;id={0}" />
<asp:CommandField ShowDeleteButton="true" DeleteText="删除" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
