<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="ColumnSelect.ascx.cs" Inherits="InfoPath.Include.ColumnSelect" %>
<asp:DropDownList ID="ddlTable" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlTable_SelectedIndexChanged" />
<asp:DropDownList ID="ddlColumn" runat="server" />
