<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TreeItem.aspx.cs" Inherits="InfoPath.Inside.TreeItem" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>菜单项</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Label ID="titTreeItem" runat="server" /> <asp:Label ID="dscTreeItem" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /> <asp:TextBox ID="tbxSearch" runat="server" /> <asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddTreeItem" runat="server" OnClick="btnaddTreeItem_Click" />
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" />
<asp:Button ID="btnDelAll" runat="server" Text="删除" OnClick="btnDelAll_Click" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="id" AllowPaging="true"
    OnRowDataBound="GridView1_RowDataBound" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="id" HeaderText="ID" />
<asp:BoundField DataField="name" />
<asp:BoundField DataField="ename" />
<asp:BoundField DataField="odr" />
<asp:BoundField DataField="url" />
<asp:BoundField DataField="ctype" />
<asp:HyperLinkField DataNavigateUrlFields="id" DataNavigateUrlFormatString="TreeItemEdit.aspx?mode=edit&amp;id={0}" Text="编辑" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
