<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="ViewLogin.aspx.cs" Inherits="VelsaTor.Admin.ViewLogin" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>登录日志</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" /><asp:TextBox ID="TextBox1" runat="server" /><asp:Button ID="Btsearch" runat="server" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:DataGrid ID="DataGrid1" runat="server" AllowPaging="true" />
<asp:Label ID="Label3" runat="server" Text="转到" /><asp:DropDownList ID="Tbpage" runat="server" /><asp:Label ID="Label2" runat="server" Text="页" />
<asp:Button ID="Btpage" runat="server" Text="确定" /><asp:Label ID="Lgrid" runat="server" />
</form>
</body>
</html>
