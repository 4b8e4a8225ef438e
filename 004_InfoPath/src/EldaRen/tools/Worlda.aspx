<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Worlda.aspx.cs" Inherits="EldaRen.tools.Worlda" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>世界地图</title></head>
<body>
<form id="form1" runat="server">
<h3>世界地图</h3>
</form>
</body>
</html>
