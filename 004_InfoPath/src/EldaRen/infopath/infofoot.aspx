<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="infofoot.aspx.cs" Inherits="EldaRen.infopath.infofoot" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>关联信息</title></head>
<body>
<form id="form1" runat="server">
<asp:Button ID="Button1" runat="server" />
<asp:Button ID="Button2" runat="server" />
<asp:Button ID="Button3" runat="server" />
<asp:Button ID="Button4" runat="server" />
<asp:Button ID="Button5" runat="server" />
<asp:Button ID="Button6" runat="server" />
<asp:Button ID="Button7" runat="server" />
<asp:Button ID="Button8" runat="server" />
<asp:Button ID="Button9" runat="server" />
<asp:Label ID="Label1" runat="server" />
<asp:Label ID="Msg" runat="server" ForeColor="Red" />
<asp:Panel ID="Panel1" runat="server">
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel2" runat="server">
<asp:DataGrid ID="DataGrid2" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel3" runat="server">
<asp:DataGrid ID="DataGrid3" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel4" runat="server">
<asp:DataGrid ID="DataGrid4" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel5" runat="server">
<asp:DataGrid ID="DataGrid5" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel6" runat="server">
<asp:DataGrid ID="DataGrid6" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel7" runat="server">
<asp:DataGrid ID="DataGrid7" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel8" runat="server">
<asp:DataGrid ID="DataGrid8" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel9" runat="server">
<asp:DataGrid ID="DataGrid9" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:ButtonColumn CommandName="Select" Text="选择" />
<asp:BoundColumn DataField="自动编号" HeaderText="自动编号" />
<asp:BoundColumn DataField="ID" HeaderText="编号" />
<asp:BoundColumn DataField="c1" HeaderText="c1" />
<asp:BoundColumn DataField="c2" HeaderText="c2" />
<asp:BoundColumn DataField="c3" HeaderText="c3" />
<asp:BoundColumn DataField="c4" HeaderText="c4" />
<asp:BoundColumn DataField="c26" HeaderText="c26" />
<asp:BoundColumn DataField="c27" HeaderText="c27" />
<asp:BoundColumn DataField="c28" HeaderText="c28" />
<asp:BoundColumn DataField="c29" HeaderText="c29" />
<asp:BoundColumn DataField="c30" HeaderText="c30" />
<asp:BoundColumn DataField="lu1" HeaderText="lu1" />
<asp:BoundColumn DataField="lu2" HeaderText="lu2" />
<asp:BoundColumn DataField="lu3" HeaderText="lu3" />
<asp:BoundColumn DataField="lu4" HeaderText="lu4" />
<asp:BoundColumn DataField="c5" HeaderText="c5" />
<asp:BoundColumn DataField="c6" HeaderText="c6" />
<asp:BoundColumn DataField="c7" HeaderText="c7" />
<asp:BoundColumn DataField="c8" HeaderText="c8" />
<asp:BoundColumn DataField="c9" HeaderText="c9" />
<asp:BoundColumn DataField="c10" HeaderText="c10" />
<asp:BoundColumn DataField="c11" HeaderText="c11" />
<asp:BoundColumn DataField="c12" HeaderText="c12" />
<asp:BoundColumn DataField="c13" HeaderText="c13" />
<asp:BoundColumn DataField="c14" HeaderText="c14" />
<asp:BoundColumn DataField="c15" HeaderText="c15" />
<asp:BoundColumn DataField="c16" HeaderText="c16" />
<asp:BoundColumn DataField="c17" HeaderText="c17" />
<asp:BoundColumn DataField="c18" HeaderText="c18" />
<asp:BoundColumn DataField="c19" HeaderText="c19" />
<asp:BoundColumn DataField="c20" HeaderText="c20" />
<asp:BoundColumn DataField="c21" HeaderText="c21" />
<asp:BoundColumn DataField="c22" HeaderText="c22" />
<asp:BoundColumn DataField="c23" HeaderText="c23" />
<asp:BoundColumn DataField="c24" HeaderText="c24" />
<asp:BoundColumn DataField="c25" HeaderText="c25" />
<asp:BoundColumn DataField="c31" HeaderText="c31" />
<asp:BoundColumn DataField="c32" HeaderText="c32" />
<asp:BoundColumn DataField="c33" HeaderText="c33" />
<asp:BoundColumn DataField="c34" HeaderText="c34" />
<asp:BoundColumn DataField="UserName" HeaderText="填写人" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Panel ID="Panel10" runat="server" />
</form>
</body>
</html>
