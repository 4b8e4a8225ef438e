<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="Inbox.aspx.cs" Inherits="InfoPath.Message.Inbox" %>
<%@ Register Src="~/Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>短消息</title></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Image ID="Image2" runat="server" AlternateText="短消息" />
<asp:ImageButton ID="Button1" runat="server" AlternateText="收件箱" OnClick="Button1_Click" />
<asp:ImageButton ID="Button2" runat="server" AlternateText="发件箱" OnClick="Button2_Click" />
<asp:ImageButton ID="Button3" runat="server" AlternateText="垃圾箱" OnClick="Button3_Click" />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="清空垃圾箱" OnClick="ImageButton1_Click" />
<asp:Button ID="ButtonDelAll" runat="server" Text="删除" OnClick="ButtonDelAll_Click" />
<asp:DataGrid ID="DataGrid1" runat="server" AutoGenerateColumns="false" AllowPaging="true" DataKeyField="Melvovex_TalbeTra_Id" OnPageIndexChanged="DataGrid1_PageIndexChanged">
<Columns>
<asp:BoundColumn DataField="Melvovex_TalbeTra_Id" HeaderText="编号" />
<asp:HyperLinkColumn DataTextField="Melvovex_TalbeTra_Title" DataNavigateUrlField="Melvovex_TalbeTra_Id" DataNavigateUrlFormatString="Info.aspx?id={0}" HeaderText="标题" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_From" HeaderText="发件人" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_To" HeaderText="收件人" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Email" HeaderText="Email" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Time" HeaderText="时间" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Readtime" HeaderText="阅读时间" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_IsChecked" HeaderText="已读" />
<asp:TemplateColumn><ItemTemplate><asp:CheckBox ID="CKB" runat="server" /></ItemTemplate></asp:TemplateColumn>
</Columns>
</asp:DataGrid>
</form>
</body>
</html>
