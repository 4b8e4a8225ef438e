<%@ Page Language="C#" %>
<!DOCTYPE html>
<html>
<head><title>表单</title></head>
<body style="margin:0">
<%-- Silverlight 表单设计器/填写 (002 CrmWinSLLib)：Type=edit 时填写记录，否则设计模板；参数取自本页的查询串 --%>
<object data="data:application/x-silverlight-2," type="application/x-silverlight-2" width="100%" height="100%">
<param name="source" value="../ClientBin/CrmWinSLLib.xap" />
<param name="initParams" value="<%= HttpUtility.HtmlAttributeEncode(Request.QueryString.ToString()) %>" />
<param name="minRuntimeVersion" value="3.0.40624.0" />
<param name="autoUpgrade" value="true" />
需要 Silverlight 插件才能使用表单。
</object>
</body>
</html>
