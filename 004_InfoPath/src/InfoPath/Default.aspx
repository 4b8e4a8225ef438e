<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="_Default.aspx.cs" Inherits="InfoPath._Default" %>
<%@ Register Src="Include/ApplicationSelect.ascx" TagName="ApplicationSelect" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<asp:Panel ID="Panel1" runat="server">
<asp:Image ID="Image1" runat="server" />
<h3><asp:Label ID="SoftName" runat="server" Visible="false" /></h3>
<table>
<tr><td>用户名</td><td><asp:TextBox ID="Name" runat="server" /></td></tr>
<tr><td>密码</td><td><asp:TextBox ID="PassWord" runat="server" TextMode="Password" /></td></tr>
<tr><td>应用</td><td><uc1:ApplicationSelect ID="ApplicationSelect1" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLang" runat="server" Text="语言" /></td><td><asp:DropDownList ID="ddlLang" runat="server">
<asp:ListItem Value="1" Text="简体中文" /><asp:ListItem Value="2" Text="繁體中文" /><asp:ListItem Value="3" Text="English" />
</asp:DropDownList></td></tr>
<tr><td>验证码</td><td><asp:TextBox ID="tbxValidate" runat="server" /><asp:Image ID="imgVali" runat="server" ImageUrl="CheckCode.aspx" /></td></tr>
</table>
<asp:Button ID="Btlogin" runat="server" Text="登录" OnClick="Btlogin_Click" />
<asp:Button ID="Btclear" runat="server" Text="清除" OnClick="Btclear_Click" />
<asp:Label ID="Label3" runat="server" ForeColor="Red" />
<asp:Label ID="msg" runat="server" />
<p><asp:Label ID="CopyTo" runat="server" Visible="false" /></p>
</asp:Panel>
</form>
</body>
</html>
