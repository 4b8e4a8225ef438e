<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UI.aspx.cs" Inherits="InfoPath.VisualJS.UI" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>表单设计</title></head>
<body>
<form id="form1" runat="server">
<%-- 设计器运行于 jsLinb 运行库 (../runtime/jsLinb)；表单脚本 FormScript 放在隐藏域中交给设计器 --%>
<input type="hidden" id="FormScript" value="<%# FormScript %>" />
<div id="loading"><img src="../runtime/loading.gif" alt="Loading..." /></div>
<script type="text/javascript" src="../runtime/jsLinb/js/linb-debug.js"></script>
</form>
</body>
</html>
