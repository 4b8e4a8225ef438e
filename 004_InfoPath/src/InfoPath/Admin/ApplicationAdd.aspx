<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="ApplicationAdd.aspx.cs" Inherits="InfoPath.Admin.ApplicationAdd" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnSubmit_Click" /> <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" CausesValidation="false" />
<asp:Label ID="lblMsg" runat="server" ForeColor="Red" />
<h3><asp:Label ID="titAddApplication" runat="server" /></h3>
<table>
<tr><td><asp:Label ID="lblApplicationID" runat="server" /></td><td><asp:TextBox ID="ApplicationID" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblApplicationName" runat="server" /></td><td><asp:TextBox ID="ApplicationName" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblDescription" runat="server" /></td><td><asp:TextBox ID="Description" runat="server" TextMode="MultiLine" /></td></tr>
<tr><td><asp:Label ID="lblCreateDate" runat="server" /></td><td><asp:TextBox ID="CreateDate" runat="server" /></td></tr>
<tr><td><asp:Label ID="lblLinkMenu" runat="server" /></td><td><asp:CheckBox ID="CheckBox1" runat="server" Text="全选" AutoPostBack="true" OnCheckedChanged="CheckBox1_CheckedChanged" />
<asp:CheckBoxList ID="ckbMenu" runat="server" RepeatColumns="4" /></td></tr>
</table>
<asp:Button ID="btnSubmit1" runat="server" OnClick="btnSubmit1_Click" /> <asp:Button ID="btnDelete0" runat="server" OnClick="btnDelete_Click" /> <asp:Button ID="btnBack1" runat="server" OnClick="btnBack1_Click" />
</form>
</body>
</html>
