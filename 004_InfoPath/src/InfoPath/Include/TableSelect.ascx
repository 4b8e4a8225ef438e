<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="TableSelect.ascx.cs" Inherits="InfoPath.Include.TableSelect" %>
<asp:DropDownList ID="ddlTable" runat="server" />
