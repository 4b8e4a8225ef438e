<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="FlowForStart.ascx.cs" Inherits="InfoPath.WorkFlow.FlowForStart" %>
<asp:GridView ID="GvWfForStart" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="WorkFlowID" />
<asp:BoundField DataField="WorkFlowName" />
</Columns>
</asp:GridView>
