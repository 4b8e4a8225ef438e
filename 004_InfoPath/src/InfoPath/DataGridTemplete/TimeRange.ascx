<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TimeRange.ascx.cs" Inherits="InfoPath.DataGridTemplete.TimeRange" %>
<asp:Label ID="lblTimeRange" runat="server" />
<asp:Label ID="lblAscxFrom" runat="server" /> <asp:TextBox ID="tbAscxFrom" runat="server" Columns="10" />
<asp:Label ID="lblAscxTo" runat="server" /> <asp:TextBox ID="tbAscxTo" runat="server" Columns="10" />
