<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="timeex.aspx.cs" Inherits="EldaRen.tools.Timeex" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>世界时间</title></head>
<body>
<form id="form1" runat="server">
<h3>世界时间</h3>
</form>
</body>
</html>
