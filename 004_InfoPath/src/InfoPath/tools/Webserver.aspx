<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Webserver.aspx.cs" Inherits="InfoPath.tools.Webserver" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="~/Inside/Useful.ascx" TagName="Useful" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>实用工具</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<uc1:Useful ID="Useful1" runat="server" />
<asp:Button ID="btnBack2Home" runat="server" Text="返回首页" OnClick="btnBack2Home_Click" />
</form>
</body>
</html>
