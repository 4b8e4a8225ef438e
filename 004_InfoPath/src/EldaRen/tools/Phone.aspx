<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="Phone.aspx.cs" Inherits="EldaRen.tools.Phone" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>电话区号</title></head>
<body>
<form id="form1" runat="server">
<h3>电话区号</h3>
</form>
</body>
</html>
