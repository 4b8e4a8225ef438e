<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="LeftTree.aspx.cs" Inherits="InfoPath.Inside.LeftTree" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title><base target="main" /></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Image ID="Image1" runat="server" /><a href="Home.aspx"><asp:Label ID="lbldesktop" runat="server" /></a><br />
<asp:Image ID="Image2" runat="server" /><a href="UserConfig.aspx"><asp:Label ID="lblcontrolpanel" runat="server" /></a>
<asp:Panel ID="Panel1" runat="server">
<asp:TreeView ID="TreeView1" runat="server" OnSelectedNodeChanged="TreeView1_SelectedNodeChanged" />
</asp:Panel>
</form>
</body>
</html>
