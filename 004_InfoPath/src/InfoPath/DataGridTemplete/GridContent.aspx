<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridContent.aspx.cs" Inherits="InfoPath.DataGridTemplete.GridContent" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>表格记录</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="lblTit" runat="server" />
<asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="ID" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
