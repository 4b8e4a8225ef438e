<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Isok.aspx.cs" Inherits="EldaRen.Include.Isok" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Msg" runat="server" ForeColor="Red" /><br />
<asp:HyperLink ID="HyperLink1" runat="server" /> <asp:HyperLink ID="HyperLink2" runat="server" />
</form>
</body>
</html>
