<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Help.aspx.cs" Inherits="VelsaTor.Help.help" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>帮助</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="帮助" /> <asp:Label ID="thisid" runat="server" Visible="false" />
<asp:Button ID="btPrint" runat="server" Text="打印" />
<asp:Label ID="msg" runat="server" ForeColor="Red" />
<table>
<tr><td><asp:Label ID="Label2" runat="server" Text="标题" /></td><td><asp:Label ID="Melvovex_TalbeTra_title" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="简称" /></td><td><asp:Label ID="Melvovex_TalbeTra_sname" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label5" runat="server" Text="内容" /></td><td><asp:Label ID="Melvovex_TalbeTra_Info" runat="server" /></td></tr>
</table>
<asp:Label ID="Label6" runat="server" />
</form>
</body>
</html>
