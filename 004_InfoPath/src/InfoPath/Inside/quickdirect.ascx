<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="quickdirect.ascx.cs" Inherits="InfoPath.Inside.quickdirect" %>
<asp:Label ID="lblQuickDirect" runat="server" />
<asp:DropDownList ID="ddlQuickDirect" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlQuickDirect_SelectedIndexChanged">
<asp:ListItem Value="" Text="--" />
<asp:ListItem Value="UserConfig" />
<asp:ListItem Value="Reminder" />
<asp:ListItem Value="chatroom" />
<asp:ListItem Value="Webserver" />
<asp:ListItem Value="File" />
<asp:ListItem Value="Pic" />
<asp:ListItem Value="note" />
<asp:ListItem Value="addchart" />
<asp:ListItem Value="viewchart" />
<asp:ListItem Value="Canvas" />
<asp:ListItem Value="SMS" />
</asp:DropDownList>
