<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Approve.ascx.cs" Inherits="InfoPath.WorkFlow.Approve" %>
审批人 <asp:TextBox ID="Auditor" runat="server" />
审批时间 <asp:TextBox ID="AuditDate" runat="server" />
<asp:RadioButtonList ID="IsPass" runat="server" RepeatDirection="Horizontal">
<asp:ListItem Value="Y" Selected="True">通过</asp:ListItem>
<asp:ListItem Value="N">不通过</asp:ListItem>
</asp:RadioButtonList>
意见 <asp:TextBox ID="AuditMemo" runat="server" TextMode="MultiLine" />
<asp:Button ID="btnApprove" runat="server" Text="审批" OnClick="Button1_Click" />
