<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="ChartC.aspx.cs" Inherits="EldaRen.Include.ChartC" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>统计图设置</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label40" runat="server" /> <asp:ImageButton ID="btHelp" runat="server" AlternateText="帮助" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="../Help/allhelp.aspx">帮助</asp:HyperLink>
<asp:Label ID="Msg" runat="server" ForeColor="Red" /><br />
<asp:Button ID="Button1" runat="server" />
<asp:Button ID="btnBackAdmin" runat="server" OnClick="btnBackAdmin_Click" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="id">
<Columns>
<asp:EditCommandColumn EditText="编辑" UpdateText="保存" CancelText="取消" />
<asp:BoundColumn DataField="id" ReadOnly="true" />
<asp:BoundColumn DataField="name" />
<asp:BoundColumn DataField="tname" />
<asp:BoundColumn DataField="odr" />
<asp:BoundColumn DataField="flabel" />
<asp:BoundColumn DataField="fvalue" />
<asp:BoundColumn DataField="ula" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<asp:Button ID="Button2" runat="server" />
</form>
</body>
</html>
