<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="ReportCADD.aspx.cs" Inherits="EldaRen.Include.ReportCADD" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SQL报表</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="ReportC.aspx">SQL报表</asp:HyperLink>
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<table>
<tr><td><asp:Label ID="Label2" runat="server" /></td><td><asp:TextBox ID="name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="name" ErrorMessage="*" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" /></td><td><asp:DropDownList ID="fid" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" /></td><td><asp:TextBox ID="odr" runat="server" Text="0" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="odr" Type="Integer" MinimumValue="0" MaximumValue="9999" ErrorMessage="0-9999" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" />
<asp:Button ID="Button2" runat="server" CausesValidation="false" />
</form>
</body>
</html>
