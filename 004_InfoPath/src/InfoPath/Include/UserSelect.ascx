<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserSelect.ascx.cs" Inherits="InfoPath.Include.UserSelect" %>
<asp:DropDownList ID="ddlUser" runat="server" />
