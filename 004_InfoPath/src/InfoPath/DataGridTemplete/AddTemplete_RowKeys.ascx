<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AddTemplete_RowKeys.ascx.cs" Inherits="InfoPath.DataGridTemplete.AddTemplete_RowKeys" %>
<asp:Label ID="lblRowKeysName" runat="server" Text="行关键字" /> <asp:TextBox ID="tbxRowKeysName" runat="server" />
<asp:Label ID="lblRowKeysOrd" runat="server" Text="顺序" /> <asp:TextBox ID="tbxRowKeysOrd" runat="server" />
<asp:Button ID="btnRowKeysAdd" runat="server" Text="添加" OnClick="btnRowKeysAdd_Click" />
