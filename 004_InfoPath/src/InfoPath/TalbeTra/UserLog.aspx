<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserLog.aspx.cs" Inherits="InfoPath.TalbeTra.UserLog" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>历史记录</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="Label1" runat="server" /></h3>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="LogTime" />
<asp:BoundField DataField="Logger" />
<asp:BoundField DataField="LogKey" />
<asp:BoundField DataField="LogValue" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
