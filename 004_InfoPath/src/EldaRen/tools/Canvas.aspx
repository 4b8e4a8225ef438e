<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Canvas.aspx.cs" Inherits="EldaRen.tools.Canvas" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>画板</title></head>
<body>
<form id="form1" runat="server">
<h3>画板</h3>
</form>
</body>
</html>
