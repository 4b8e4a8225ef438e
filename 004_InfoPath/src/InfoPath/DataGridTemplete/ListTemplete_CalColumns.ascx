<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ListTemplete_CalColumns.aspx.cs" Inherits="InfoPath.DataGridTemplete.ListTemplete_CalColumns" %>
<asp:Label ID="dscCalColumns" runat="server" />
<asp:Button ID="btnCalColumnsAll" runat="server" Text="全选" OnClick="btnCalColumnsAll_Click" />
<asp:Button ID="btnCalColumnsDelAll" runat="server" Text="删除" OnClick="btnCalColumnsDelAll_Click" />
<asp:GridView ID="GridViewCalColumns" runat="server" AutoGenerateColumns="false" DataKeyNames="ID">
<Columns>
<asp:BoundField DataField="calColumn" HeaderText="计算列" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
