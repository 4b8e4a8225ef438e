<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="E403.aspx.cs" Inherits="InfoPath.Error.E403" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>403</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="403" />
</form>
</body>
</html>
