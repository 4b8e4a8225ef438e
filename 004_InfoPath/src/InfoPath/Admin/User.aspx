<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserMng.aspx.cs" Inherits="InfoPath.Admin.User" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Include/ExcelImport.ascx" TagName="ExcelImport" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titUser" runat="server" /></h3>
<asp:Label ID="dscUser" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddUser" runat="server" OnClick="btnaddUser_Click" />
<asp:Button ID="btnExcelExp" runat="server" OnClick="btnExcelExp_Click" />
<asp:Button ID="btnExcelImp" runat="server" OnClick="btnExcelImp_Click" />
<asp:DropDownList ID="ddlReport" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlReport_SelectedIndexChanged">
<asp:ListItem Value="" Text="报表" /><asp:ListItem Value="excel" Text="Excel" /><asp:ListItem Value="word" Text="Word" /><asp:ListItem Value="html" Text="HTML" />
</asp:DropDownList>
<asp:Button ID="btnExcelExp0" runat="server" Text="导出可导入的Excel" OnClick="btnExcelExp0_Click" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:Panel ID="Panel1" runat="server">
<uc1:ExcelImport ID="ExcelImport1" runat="server" />
<asp:Button ID="FinishImport" runat="server" Text="导入" OnClick="FinishImport_Click" />
</asp:Panel>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="UserName" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="UserCode" />
<asp:BoundField DataField="UserName" />
<asp:BoundField DataField="DeptID" />
<asp:BoundField DataField="Manager" />
<asp:BoundField DataField="Mobile" />
<asp:BoundField DataField="Email" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="id,UserName" DataNavigateUrlFormatString="UserAdd.aspx?mode=edit&amp;id={0}&amp;name={1}" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" /><asp:Button ID="btnDelAll" runat="server" Text="删除所选" OnClick="btnDelAll_Click" />
<asp:DropDownList ID="Tbpage" runat="server" AutoPostBack="true" OnSelectedIndexChanged="Tbpage_SelectedIndexChanged" /><asp:Label ID="Lgrid" runat="server" />
</form>
</body>
</html>
