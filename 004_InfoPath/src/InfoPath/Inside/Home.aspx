<%@ Page Language="C#" %>
<%@ Register Src="quickdirect.ascx" TagName="quickdirect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:quickdirect ID="quickdirect1" runat="server" />
</form>
</body>
</html>
