<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="AdminSubAdd.ascx.cs" Inherits="InfoPath.SubTable.AdminSubAdd" %>
<asp:Label ID="Label1" runat="server" Text="从表名" /> <asp:TextBox ID="tbxSubDetail" runat="server" />
<asp:Label ID="lblSubAdd" runat="server" Text="从表描述" /> <asp:TextBox ID="tbxSubDescrip" runat="server" />
<asp:Button ID="btnSubAdd" runat="server" Text="添加从表" OnClick="btnSubAdd_Click" />
