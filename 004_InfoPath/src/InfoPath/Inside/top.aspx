<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="top.aspx.cs" Inherits="InfoPath.Inside.top" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Image ID="Image1" runat="server" />
<asp:Label ID="lblwelcometop" runat="server" />
<asp:Label ID="UserID" runat="server" /> <asp:Label ID="Dept" runat="server" /> <asp:Label ID="Branch" runat="server" />
<a href="../Default.aspx" target="_top">退出</a>
</form>
</body>
</html>
