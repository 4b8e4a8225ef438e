<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ApplicationSelect.ascx.cs" Inherits="InfoPath.Include.ApplicationSelect" %>
<asp:DropDownList ID="ddlApp" runat="server" />
