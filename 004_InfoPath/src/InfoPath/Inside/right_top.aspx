<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="right_top.aspx.cs" Inherits="InfoPath.Inside.right_top" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<a href="Home.aspx" target="main">首页</a>
</form>
</body>
</html>
