<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ExForm.aspx.cs" Inherits="InfoPath.ExcelForm.ExForm" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Excel表单</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
