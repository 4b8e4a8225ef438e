<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" CodeBehind="Helpedit.aspx.cs" Inherits="VelsaTor.Help.Helpedit" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>帮助</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="帮助" /> <asp:Label ID="thisid" runat="server" Visible="false" />
<asp:Label ID="msg" runat="server" ForeColor="Red" />
<table>
<tr><td><asp:Label ID="Label2" runat="server" Text="标题" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_title" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label3" runat="server" Text="简称" /></td><td><asp:TextBox ID="Melvovex_TalbeTra_sname" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label4" runat="server" Text="内容" /></td><td><FCKeditorV2:FCKeditor ID="Melvovex_TalbeTra_Info" runat="server" Height="300px" /></td></tr>
</table>
<asp:Button ID="BtNew" runat="server" Text="添加" />
<asp:Button ID="BtEdit" runat="server" Text="修改" />
<asp:Button ID="btnBack" runat="server" Text="返回" OnClick="btnBack_Click" />
</form>
</body>
</html>
