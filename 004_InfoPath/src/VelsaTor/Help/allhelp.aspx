<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="allhelp.aspx.cs" Inherits="VelsaTor.Help.Allhelp" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>帮助</title></head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label1" runat="server" Text="帮助" /> <asp:Label ID="thisid" runat="server" Visible="false" />
<asp:TextBox ID="Txtsearch" runat="server" /> <asp:Button ID="Btsearch" runat="server" Text="查询" />
<asp:Button ID="btnAdd" runat="server" Text="添加" OnClick="btnAdd_Click" />
<asp:ImageButton ID="ImBtAdd" runat="server" AlternateText="添加" Visible="false" />
<asp:ImageButton ID="BtnDelete" runat="server" AlternateText="删除" />
<asp:ImageButton ID="btPrint" runat="server" AlternateText="打印" />
<asp:ImageButton ID="Btoutput" runat="server" AlternateText="导出" />
<asp:ImageButton ID="Btfresh" runat="server" AlternateText="刷新" />
<asp:ImageButton ID="btHelp" runat="server" AlternateText="帮助" />
<asp:Label ID="msg" runat="server" ForeColor="Red" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="Melvovex_TalbeTra_Id">
<Columns>
<asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="ChkDelete" runat="server" /><asp:TextBox ID="TextBox1" runat="server" Visible="false" CssClass='<%# Eval("Melvovex_TalbeTra_Id") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Melvovex_TalbeTra_Id" HeaderText="编号" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_title" HeaderText="标题" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_sname" HeaderText="简称" />
<asp:BoundColumn DataField="info" HeaderText="内容" />
<asp:ButtonColumn CommandName="Select" Text="编辑" />
</Columns>
</asp:DataGrid>
<asp:Label ID="Lgrid" runat="server" /><br />
<asp:Label ID="Label3" runat="server" Text="转到" /> <asp:DropDownList ID="Tbpage" runat="server" /> <asp:Button ID="Btpage" runat="server" Text="页" OnClick="Btpage_Click1" />
<asp:Label ID="Label4" runat="server" />
</form>
</body>
</html>
