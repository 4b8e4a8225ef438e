<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AddTemplete_CalColumns.ascx.cs" Inherits="InfoPath.DataGridTemplete.AddTemplete_CalColumns" %>
<asp:Label ID="lblCalColumnsName" runat="server" Text="计算列" /> <asp:TextBox ID="tbxCalColumnsName" runat="server" />
<asp:Button ID="btnCalColumnsAdd" runat="server" Text="添加" OnClick="btnCalColumnsAdd_Click" />
