<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="UserConfig.aspx.cs" Inherits="InfoPath.Inside.UserConfig" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<p><asp:Image ID="Image1" runat="server" /><asp:Label ID="PassWord" runat="server" /><br />
<asp:Label ID="lbchangePassword" runat="server" /><asp:TextBox ID="ps1" runat="server" TextMode="Password" />
<asp:Label ID="lbagain" runat="server" /><asp:TextBox ID="ps2" runat="server" TextMode="Password" />
<asp:Button ID="btnPsw" runat="server" OnClick="btnPsw_Click" /></p>
<p><asp:Image ID="Image2" runat="server" /><asp:Label ID="Skin" runat="server" /><br />
<asp:Label ID="lbcss" runat="server" /><asp:DropDownList ID="ddlCss" runat="server"><asp:ListItem Value="Default.css" Text="默认" /></asp:DropDownList>
<asp:Button ID="btnCss" runat="server" OnClick="btnCss_Click" /></p>
<p><asp:Image ID="Image3" runat="server" /><asp:Label ID="PageSize" runat="server" /><br />
<asp:Label ID="lballpage" runat="server" /><asp:DropDownList ID="ddlPage1" runat="server">
<asp:ListItem Value="10" /><asp:ListItem Value="18" /><asp:ListItem Value="20" /><asp:ListItem Value="30" /><asp:ListItem Value="50" /><asp:ListItem Value="100" />
</asp:DropDownList>
<asp:Button ID="btnPage" runat="server" OnClick="btnPage_Click" /><asp:Button ID="btnPageDefault" runat="server" OnClick="btnPageDefault_Click" /></p>
<p><asp:Image ID="Image5" runat="server" /><asp:Label ID="Label1" runat="server" /><br />
<asp:Label ID="Label2" runat="server" /><asp:DropDownList ID="ddlPagerButtons" runat="server">
<asp:ListItem Value="1" Text="数字" /><asp:ListItem Value="2" Text="数字、首页末页" /><asp:ListItem Value="3" Text="上一页下一页" /><asp:ListItem Value="4" Text="上一页下一页、首页末页" />
</asp:DropDownList>
<asp:Button ID="btnPagerButtons" runat="server" OnClick="Button1_Click" /></p>
<p><asp:Image ID="Image4" runat="server" /><asp:Label ID="Lang" runat="server" /><br />
<asp:Label ID="lang1" runat="server" /><asp:DropDownList ID="ddlLang" runat="server">
<asp:ListItem Value="1" Text="简体中文" /><asp:ListItem Value="2" Text="繁體中文" /><asp:ListItem Value="3" Text="English" />
</asp:DropDownList>
<asp:Button ID="btnLang" runat="server" OnClick="btnLang_Click" /></p>
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
</form>
</body>
</html>
