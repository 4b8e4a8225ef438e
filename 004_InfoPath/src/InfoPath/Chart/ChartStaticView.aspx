<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ChartStaticView.aspx.cs" Inherits="InfoPath.Chart.ChartStaticView" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>统计图</title>
<script type="text/javascript">
// 图表 XML 由 Silverlight 图表显示；这里给出 XML 文件的链接
function Finder(xml, width, height) { document.getElementById('chart').innerHTML = '<a href="' + xml + '">' + xml + '</a>'; }
</script>
</head>
<body>
<form id="form1" runat="server">
<div id="chart"></div>
</form>
</body>
</html>
