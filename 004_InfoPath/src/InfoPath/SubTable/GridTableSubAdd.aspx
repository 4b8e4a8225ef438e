<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridTableSubAdd.aspx.cs" Inherits="InfoPath.SubTable.GridTableSubAdd" %>
<%@ Register Src="AdminSubAdd.ascx" TagName="AdminSubAdd" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>添加从表</title></head>
<body>
<form id="form1" runat="server">
<uc1:AdminSubAdd ID="AdminSubAdd1" runat="server" />
</form>
</body>
</html>
