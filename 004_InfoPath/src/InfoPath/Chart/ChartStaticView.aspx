<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChartStaticView.aspx.cs" Inherits="InfoPath.Chart.ChartStaticView" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>统计图</title></head>
<body>
<form id="form1" runat="server">
</form>
</body>
</html>
