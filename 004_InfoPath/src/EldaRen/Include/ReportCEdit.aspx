<%@ Page Language="C#" AutoEventWireup="false" ValidateRequest="false" CodeBehind="ReportCEdit.aspx.cs" Inherits="EldaRen.Include.ReportCEdit" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SQL报表</title></head>
<body>
<form id="form1" runat="server">
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="ReportC.aspx">SQL报表</asp:HyperLink>
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<table>
<tr><td>名称</td><td><asp:TextBox ID="name" runat="server" /></td></tr>
<tr><td>上级</td><td><asp:TextBox ID="fid" runat="server" ReadOnly="true" /></td></tr>
<tr><td>排序</td><td><asp:TextBox ID="odr" runat="server" /></td></tr>
<tr><td>SQL</td><td><asp:TextBox ID="info" runat="server" TextMode="MultiLine" Rows="6" Columns="60" /></td></tr>
<tr><td>查询标签</td><td><asp:TextBox ID="serachLabel" runat="server" /></td></tr>
<tr><td>查询字段</td><td><asp:TextBox ID="serachCol" runat="server" /></td></tr>
<tr><td>分组条件字段</td><td><asp:TextBox ID="havingCol" runat="server" /></td></tr>
<tr><td>排序字段</td><td><asp:TextBox ID="orderCol" runat="server" /></td></tr>
</table>
<asp:Button ID="Button1" runat="server" Text="保存" />
<asp:Button ID="Button2" runat="server" Text="返回" />
</form>
</body>
</html>
