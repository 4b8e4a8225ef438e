<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserLogDetail.aspx.cs" Inherits="InfoPath.TalbeTra.UserLogDetail" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>日志</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
</form>
</body>
</html>
