<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ListTemplete.ascx.cs" Inherits="InfoPath.DataGridTemplete.ListTemplete" %>
<asp:Label ID="dscExcelTempTable" runat="server" />
<asp:Button ID="btnExcelTempAll" runat="server" Text="全选" OnClick="btnExcelTempAll_Click" />
<asp:Button ID="btnExcelTempDelAll" runat="server" Text="删除" OnClick="btnExcelTempDelAll_Click" />
<asp:GridView ID="GridViewExcelTemp" runat="server" AutoGenerateColumns="false" DataKeyNames="TempID">
<Columns>
<asp:BoundField DataField="TempID" HeaderText="模板" />
<asp:BoundField DataField="Tname" HeaderText="表" />
<asp:HyperLinkField Text="编辑" DataNavigateUrlFields="TempID" DataNavigateUrlFormatString="EXTemplete.aspx?TempID={0}" />
<asp:TemplateField><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateField>
</Columns>
</asp:GridView>
