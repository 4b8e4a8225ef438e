<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridTableList.aspx.cs" Inherits="InfoPath.DataGridTemplete.GridTableList" %>
<%@ Register Src="AddTemplete.ascx" TagName="AddTemplete" TagPrefix="uc1" %>
<%@ Register Src="ListTemplete.ascx" TagName="ListTemplete" TagPrefix="uc1" %>
<%@ Register Src="../SubTable/AdminList.ascx" TagName="AdminList" TagPrefix="uc1" %>
<%@ Register Src="../SubTable/AdminSubAdd.ascx" TagName="AdminSubAdd" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>表格字段</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="titDataGridTemplete" runat="server" /> <asp:Label ID="lblTit" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /> <asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddGridTable" runat="server" OnClick="btnaddGridTable_Click" />
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" />
<asp:Button ID="btnDelAll" runat="server" Text="删除" OnClick="btnDelAll_Click" />
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ID" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="ColumnName" />
<asp:BoundField DataField="LabelMSG" />
<asp:BoundField DataField="ColumnType" />
<asp:BoundField DataField="ColumnSize" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="ID,Tname" DataNavigateUrlFormatString="GridTableAdd.aspx?mode=edit&amp;id={0}&amp;FormName={1}" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
<asp:Label ID="Label1" runat="server" Text="Excel模板" />
<uc1:AddTemplete ID="AddTemplete1" runat="server" />
<uc1:ListTemplete ID="ListTemplete1" runat="server" />
<asp:Label ID="lblSub" runat="server" Text="从表" />
<uc1:AdminList ID="AdminList1" runat="server" />
<uc1:AdminSubAdd ID="AdminSubAdd1" runat="server" />
</form>
</body>
</html>
