<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="debug.aspx.cs" Inherits="InfoPath.VisualJS.debug" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>表单预览</title></head>
<body>
<form id="form1" runat="server">
<%# ScriptContent %>
</form>
</body>
</html>
