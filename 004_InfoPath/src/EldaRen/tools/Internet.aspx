<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Internet.aspx.cs" Inherits="EldaRen.tools.Internet" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>常用网址</title></head>
<body>
<form id="form1" runat="server">
<h3>常用网址</h3>
</form>
</body>
</html>
