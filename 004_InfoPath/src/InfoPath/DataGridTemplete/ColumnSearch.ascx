<%@ Control Language="C#" AutoEventWireup="True" CodeBehind="ColumnSearch.ascx.cs"
    Inherits="InfoPath.DataGridTemplete.ColumnSearch" %>
<table border="0" cellpadding="0" cellspacing="0">
    <tr>
        <td bgcolor="#FFDBDE" class="mt">
            Search By
        </td>
        <td bgcolor="#FFEFF0" class="content">
            <asp:DropDownList ID="ddlColumnSearch" runat="server">
            </asp:DropDownList>
        </td>
    </tr>
    <tr>
        <td bgcolor="#FFDBDE" class="mt">
            Keywords
        </td>
        <td bgcolor="#FFEFF0" class="content">
            <asp:TextBox ID="tbxColumnSearch" runat="server" Columns="16"></asp:TextBox>
        </td>
    </tr>
</table>
