<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="editForm.aspx.cs" Inherits="InfoPath.VisualJS.editForm" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>表单</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="标题" /><asp:TextBox ID="TextBox1" runat="server" />
<asp:Button ID="btnHistory" runat="server" Text="历史" OnClick="btnHistory_Click" />
<%# ScriptContent %>
</form>
<%-- 表单由 jsLinb 运行库显示；保存时把标题和表单值 (__FormValues) 提交给 SaveToDB.aspx --%>
<form id="saveForm" method="post" action="SaveToDB.aspx" onsubmit="this.TextBox1.value=document.getElementById('TextBox1').value;">
<input type="hidden" name="__EditType" value="<%# EditType %>" />
<input type="hidden" name="__InstanceID" value="<%# InstanceID %>" />
<input type="hidden" name="__FormValues" id="__FormValues" value="<%# HttpUtility.HtmlAttributeEncode(FormValues) %>" />
<input type="hidden" name="TextBox1" />
<input type="submit" value="保存" />
</form>
</body>
</html>
