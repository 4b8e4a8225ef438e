<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="SaveToDB.aspx.cs" Inherits="InfoPath.VisualJS.SaveToDB" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
