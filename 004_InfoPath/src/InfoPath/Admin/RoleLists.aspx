<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RoleLists.aspx.cs" Inherits="InfoPath.Admin.RoleLists" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /> <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<h3><asp:Label ID="RoleList" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblRoleID" runat="server" /></td><td><asp:TextBox ID="RoleID" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblTableID" runat="server" /></td><td><asp:TextBox ID="TableID" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblRoleList" runat="server" /></td><td><asp:RadioButtonList ID="cblRoleList" runat="server" RepeatDirection="Horizontal" /></td></tr>
</table>
<asp:Button ID="btnSubmit1" runat="server" OnClick="btnSubmit1_Click" /> <asp:Button ID="btnBack0" runat="server" OnClick="btnBack_Click" />
</form>
</body>
</html>
