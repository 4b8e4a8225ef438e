<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="UserRange.ascx.cs" Inherits="InfoPath.DataGridTemplete.UserRange" %>
公司 <asp:DropDownList ID="ddlCorp" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlCorp_SelectedIndexChanged" />
分公司 <asp:DropDownList ID="ddlBranch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlBranch_SelectedIndexChanged" />
部门 <asp:DropDownList ID="ddlDept" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlDept_SelectedIndexChanged" />
用户 <asp:DropDownList ID="ddlUser" runat="server" />
