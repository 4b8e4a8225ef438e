<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="InfopathSQL.aspx.cs" Inherits="EldaRen.infopath.InfopathSQL" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SQL报表</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" /><br />
<asp:Label ID="serachLabel" runat="server" /> <asp:TextBox ID="serachCol" runat="server" /> <asp:Button ID="Btsearch" runat="server" Text="查询" />
<asp:Button ID="Button1" runat="server" Text="打印" />
<asp:DataGrid ID="DataGrid1" runat="server" AllowPaging="true" />
</form>
</body>
</html>
