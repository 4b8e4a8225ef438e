<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Home.aspx.cs" Inherits="InfoPath.Inside.Home" %>
<%@ Register Src="quickdirect.ascx" TagName="quickdirect" TagPrefix="uc1" %>
<%@ Register Src="../WorkFlow/FlowForStart.ascx" TagName="FlowForStart" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title></title></head>
<body>
<form id="form1" runat="server">
<uc1:quickdirect ID="quickdirect1" runat="server" />
<uc1:FlowForStart ID="FlowForStart1" runat="server" />
<asp:GridView ID="GvWfForApprove" runat="server" AutoGenerateColumns="false">
<Columns>
<asp:BoundField DataField="WorkFlowName" />
<asp:BoundField DataField="NodeName" />
<asp:HyperLinkField DataNavigateUrlFields="URL,ContentID,WorkFlowID,WFInstanceID,Position" DataNavigateUrlFormatString="{0}&id={1}&wfid={2}&wfinsid={3}&position={4}" />
</Columns>
</asp:GridView>
</form>
</body>
</html>
