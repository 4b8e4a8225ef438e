<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="ChartCADD.aspx.cs" Inherits="EldaRen.Include.ChartCADD" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>统计图设置</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="统计图" /> <asp:Label ID="Label2" runat="server" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="ChartC.aspx">统计图设置</asp:HyperLink>
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid ID="DGValidate" runat="server" Visible="false" />
<table>
<tr><td><asp:Label ID="Label3" runat="server" /></td><td><asp:TextBox ID="name" runat="server" /><asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="name" ErrorMessage="*" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" /></td><td><asp:Label ID="Label5" runat="server" /> <asp:TextBox ID="odr" runat="server" Text="0" /><asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="odr" ErrorMessage="*" /><asp:RangeValidator ID="RangeValidator1" runat="server" ControlToValidate="odr" Type="Integer" MinimumValue="0" MaximumValue="9999" ErrorMessage="0-9999" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" /></td><td><asp:DropDownList ID="tname" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTable_SelectedIndexChanged" OnDataBound="ddlTable_SelectedIndexChanged" /></td></tr>
<tr><td><asp:Label ID="Label7" runat="server" /></td><td><asp:DropDownList ID="flabel" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label8" runat="server" /></td><td><asp:DropDownList ID="fvalue" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label9" runat="server" /></td><td><asp:DropDownList ID="DropDownList1" runat="server" /><asp:CheckBox ID="CheckBox1" runat="server" Text="根目录" AutoPostBack="true" /></td></tr>
<tr><td><asp:Label ID="Label10" runat="server" /></td><td><asp:DropDownList ID="ula" runat="server"><asp:ListItem>行数</asp:ListItem><asp:ListItem>合计</asp:ListItem></asp:DropDownList></td></tr>
<tr><td><asp:Label ID="Label11" runat="server" /></td><td></td></tr>
</table>
<asp:Button ID="Button1" runat="server" />
<asp:Button ID="Button2" runat="server" CausesValidation="false" />
</form>
</body>
</html>
