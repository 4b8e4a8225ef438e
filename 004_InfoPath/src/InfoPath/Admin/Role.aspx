<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Role.aspx.cs" Inherits="InfoPath.Admin.Roles" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<h3><asp:Label ID="titRole" runat="server" /></h3>
<asp:Button ID="btnaddRole" runat="server" OnClick="btnaddRole_Click" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" DataKeyNames="RoleID" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="RoleID" />
<asp:BoundField DataField="RoleName" />
<asp:BoundField DataField="Description" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="RoleID" DataNavigateUrlFormatString="RoleAdd.aspx?mode=edit&amp;id={0}" />
<asp:BoundField DataField="Lists" HtmlEncode="false" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
