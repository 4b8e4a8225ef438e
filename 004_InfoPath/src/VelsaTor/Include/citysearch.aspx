<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="citysearch.aspx.cs" Inherits="VelsaTor.Include.citysearch" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>城市查询</title>
<script type="text/javascript">
function PickCity(v) { var id = /[?&]id=([^&]*)/.exec(location.search); if (window.opener && id) window.opener.document.forms[0][id[1]].value = v; window.close(); }
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:Label ID="Label3" runat="server" Text="省份" /><asp:ListBox ID="Lprovince" runat="server" AutoPostBack="true" Rows="8" />
<asp:Label ID="Label1" runat="server" Text="区号" /><asp:TextBox ID="AreaCoding" runat="server" />
<asp:Label ID="Label2" runat="server" Text="邮编" /><asp:TextBox ID="ZIP" runat="server" />
<asp:Label ID="Label4" runat="server" Text="城市" /><asp:TextBox ID="City" runat="server" />
<asp:Button ID="Button1" runat="server" Text="查询" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="False" AllowPaging="True">
<Columns>
<asp:TemplateColumn HeaderText="城市"><ItemTemplate><a href="#" onclick="PickCity('<%# DataBinder.Eval(Container.DataItem, "City") %>');return false;"><%# DataBinder.Eval(Container.DataItem, "City") %></a></ItemTemplate></asp:TemplateColumn>
<asp:BoundColumn DataField="AreaCoding" HeaderText="区号" />
<asp:BoundColumn DataField="ZIP" HeaderText="邮编" />
</Columns>
</asp:DataGrid>
<asp:Label ID="Msg" runat="server" />
</form>
</body>
</html>
