<%@ Page Language="C#" %>
<%@ Register Src="EmSystemConfig.ascx" TagName="EmSystemConfig" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>系统配置</title></head>
<body>
<form id="form1" runat="server">
<uc1:EmSystemConfig ID="EmSystemConfig1" runat="server" />
</form>
</body>
</html>
