<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="ReportC.aspx.cs" Inherits="EldaRen.Include.ReportC" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>SQL报表</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label40" runat="server" /> <asp:ImageButton ID="btHelp" runat="server" AlternateText="帮助" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="../Help/allhelp.aspx">帮助</asp:HyperLink>
<asp:Label ID="Msg" runat="server" ForeColor="Red" /><br />
<asp:Button ID="Button1" runat="server" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:HyperLinkColumn DataNavigateUrlField="id" DataNavigateUrlFormatString="ReportCEdit.aspx?id={0}" Text="编辑" />
<asp:BoundColumn DataField="id" ReadOnly="true" />
<asp:BoundColumn DataField="name" />
<asp:BoundColumn DataField="odr" />
<asp:BoundColumn DataField="fid" HeaderText="上级" />
<asp:BoundColumn DataField="info" />
<asp:BoundColumn DataField="serachLabel" HeaderText="查询标签" />
<asp:BoundColumn DataField="serachCol" HeaderText="查询字段" />
<asp:BoundColumn DataField="havingCol" HeaderText="分组条件" />
<asp:BoundColumn DataField="orderCol" HeaderText="排序" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<asp:Button ID="Button2" runat="server" />
</form>
</body>
</html>
