<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Asport.aspx.cs" Inherits="EldaRen.tools.Asport" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>机场查询</title></head>
<body>
<form id="form1" runat="server">
<h3>机场查询</h3>
</form>
</body>
</html>
