<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ListTemplete_RowKeys.ascx.cs" Inherits="InfoPath.DataGridTemplete.ListTemplete_RowKeys" %>
<asp:Label ID="dscRowKeys" runat="server" />
<asp:Button ID="btnRowKeysAll" runat="server" Text="全选" OnClick="btnRowKeysAll_Click" />
<asp:Button ID="btnRowKeysDelAll" runat="server" Text="删除" OnClick="btnRowKeysDelAll_Click" />
<asp:GridView ID="GridViewRowKeys" runat="server" AutoGenerateColumns="false" DataKeyNames="ID">
<Columns>
<asp:BoundField DataField="rowKey" HeaderText="行关键字" />
<asp:BoundField DataField="Ord" HeaderText="顺序" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
