<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="welRedi.aspx.cs" Inherits="InfoPath.Include.WelRedi" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
