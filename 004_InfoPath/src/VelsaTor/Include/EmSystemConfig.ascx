<%@ Control Language="C#" AutoEventWireup="false" CodeBehind="EmSystemConfig.aspx.cs" Inherits="VelsaTor.Include.EmSystemConfig" %>
<asp:Label ID="Label2" runat="server" /> <asp:ImageButton ID="btHelp" runat="server" AlternateText="帮助" />
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<table>
<tr><td valign="top">
<asp:ListBox ID="ListBox1" runat="server" Rows="15" AutoPostBack="true" OnSelectedIndexChanged="ListBox1_SelectedIndexChanged1" /><br />
<asp:Label ID="Label1" runat="server" /> <asp:TextBox ID="TextBox3" runat="server" /><br />
<asp:Button ID="Button1" runat="server" OnClick="Button1_Click" />
<asp:Button ID="Button2" runat="server" OnClick="Button2_Click" />
</td><td valign="top">
<asp:Button ID="ImBtAdd" runat="server" OnClick="ImBtAdd_Click1" />
<asp:Button ID="BtnDelete" runat="server" OnClick="BtnDelete_Click1" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="Melvovex_TalbeTra_Id">
<Columns>
<asp:TemplateColumn><ItemTemplate><asp:HyperLink ID="HyperLink1" runat="server" Text="编辑" NavigateUrl='<%# "EmConfigEdit.aspx?mode=edit&id=" + Eval("Melvovex_TalbeTra_Id") + "&type=" + Eval("Melvovex_TalbeTra_Ctype") %>' /></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="Melvovex_TalbeTra_Name" HeaderText="名称" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Num" HeaderText="数值" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Info" />
<asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="ChkDelete" runat="server" /><asp:TextBox ID="TextBox1" runat="server" Visible="false" CssClass='<%# Eval("Melvovex_TalbeTra_Id") %>' AccessKey='<%# Eval("DeleteFlag") %>' /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</td></tr>
</table>
