<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="EmConfigEdit.aspx.cs" Inherits="WebOCRM.include.EmConfigEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>系统配置</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" Enabled="false" />
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<asp:DataGrid ID="DGValidate" runat="server" Visible="false" />
<asp:Panel ID="Panel1" runat="server">
<table>
<tr><td>ID</td><td><asp:TextBox ID="Melvovex_TalbeTra_Id" runat="server" ReadOnly="true" /></td></tr>
<tr><td><asp:Label ID="Label1" runat="server" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_Name" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label2" runat="server" /></td><td><asp:DropDownList ID="Melvovex_TalbeTra_Ctype" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_Num" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label6" runat="server" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_info" runat="server" /></td></tr>
<tr><td></td><td><asp:CheckBox ID="DeleteFlag" runat="server" /></td></tr>
</table>
</asp:Panel>
<asp:Button ID="BtSubmit" runat="server" />
<asp:Button ID="Btcopy" runat="server" />
<asp:Button ID="Button2" runat="server" />
</form>
</body>
</html>
