<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="RoleAdd.aspx.cs" Inherits="InfoPath.Admin.RoleAdd" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /> <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" CausesValidation="false" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<h3><asp:Label ID="titAddRole" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblRoleID" runat="server" /></td><td><asp:TextBox ID="RoleID" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblRoleName" runat="server" /></td><td><asp:TextBox ID="RoleName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDescription" runat="server" /></td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td><asp:Label ID="RoleListsAccessLevel" runat="server" /></td><td><asp:RadioButtonList ID="cblRoleList" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><asp:Label ID="lblLinkTable" runat="server" /></td><td><asp:CheckBox ID="CheckBox1" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckBox1_CheckedChanged" />
<asp:CheckBoxList ID="ckbTable" runat="server" RepeatColumns="4" /></td></tr>
<tr><td><asp:Label ID="lblWF" runat="server" /></td><td><asp:CheckBoxList ID="cblWF" runat="server" RepeatColumns="4" /></td></tr>
<tr><td><asp:Label ID="lblEmp" runat="server" /></td><td><asp:CheckBoxList ID="cblEmp" runat="server" RepeatColumns="4" /></td></tr>
</table>
<asp:GridView ID="GridView1" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="GridView1_PageIndexChanging">
<Columns>
<asp:BoundField DataField="RoleID" />
<asp:BoundField DataField="name" />
<asp:BoundField DataField="AccessLevel" />
<asp:HyperLinkField Text="详细" DataNavigateUrlFields="RoleID,TableID" DataNavigateUrlFormatString="RoleLists.aspx?RoleID={0}&amp;TableID={1}" />
</Columns>
</asp:GridView>
<asp:Button ID="btnSubmit1" runat="server" OnClick="btnSubmit1_Click" /> <asp:Button ID="btnDelete0" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack1" runat="server" OnClick="btnBack1_Click" />
</form>
</body>
</html>
