<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="WFApproveList.ascx.cs" Inherits="InfoPath.WorkFlow.WFApproveList" %>
<asp:GridView ID="wfApproveList" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="Auditor" />
<asp:BoundField DataField="AuditDate" />
<asp:BoundField DataField="IsPass" />
<asp:BoundField DataField="AuditMemo" />
</Columns>
</asp:GridView>
