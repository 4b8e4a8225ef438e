<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="TempleteEdit.aspx.cs" Inherits="InfoPath.FormTemplete.TempleteEdit" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titFormTemplete" runat="server" /></h3>
<asp:Label ID="dscFormTemplete" runat="server" /><br />
<asp:Label ID="lbSearch" runat="server" /><asp:TextBox ID="tbxSearch" runat="server" /><asp:Button ID="btnSearch" runat="server" />
<asp:Button ID="btnaddFormTemplete" runat="server" OnClick="btnaddFormTemplete_Click" />
<asp:Button ID="btnAll" runat="server" Text="全选" OnClick="btnAll_Click" />
<asp:Button ID="btnDelAll" runat="server" Text="删除" OnClick="btnDelAll_Click" />
<asp:Button ID="Button1" runat="server" Text="返回" OnClick="Button1_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="ControlName" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
<asp:BoundField DataField="LableMessage" />
<asp:BoundField DataField="ControlType" />
<asp:BoundField DataField="ColumnType" />
<asp:BoundField DataField="ColumnSize" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
