<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Css.ascx.cs" Inherits="InfoPath.Include.Css" %>
<asp:Label ID="Labelcss1" runat="server" />
