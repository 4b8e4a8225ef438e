<%@ Page Language="C#" AutoEventWireup="false" CodeBehind="pathedit.aspx.cs" Inherits="VelsaTor.Infopath.pathedit" ValidateRequest="false" %>
<%@ Register Assembly="FredCK.FCKeditorV2" Namespace="FredCK.FCKeditorV2" TagPrefix="FCKeditorV2" %>
<%@ Register Src="~/WorkFlow/WFApproveList.ascx" TagName="WFApproveList" TagPrefix="uc1" %>
<%@ Register Src="~/WorkFlow/Approve.ascx" TagName="Approve" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>信息录入</title>
<script type="text/javascript">
function PickDate(id) { window.open('../Calendar/Calendar.aspx?formname=Form1&id=' + id + '&selected=' + document.Form1[id].value, '_blank', 'width=260,height=300'); }
function SetDate(formName, id, value) { document.forms[formName][id].value = value; }
function PickCity(id) { window.open('citysearch.aspx?id=' + id, '_blank', 'width=600,height=500,scrollbars=1'); }
</script>
</head>
<body>
<form id="Form1" runat="server">
<asp:Label ID="pid" runat="server" Visible="false" /><asp:Label ID="GUID" runat="server" Visible="false" /><asp:TextBox ID="Id" runat="server" Visible="false" />
<div>
<asp:Button ID="BtSubmit" runat="server" Text="保存" />
<asp:Button ID="Btcopy" runat="server" Text="复制" />
<asp:Button ID="BtFile" runat="server" Text="附件" />
<asp:Button ID="Btimg2" runat="server" Text="图片" />
<asp:Button ID="BtPrint" runat="server" Text="打印" />
<asp:Button ID="Creport" runat="server" Text="报表" />
<asp:Button ID="Btword2" runat="server" Text="Word" />
<asp:Button ID="Button3" runat="server" Text="返回" />
<asp:Button ID="btnHistory" runat="server" Text="历史" />
<asp:Button ID="Button5" runat="server" Text="备忘" /><asp:Button ID="Button1" runat="server" Text="更多" /><asp:Button ID="ButtonC6" runat="server" Text="计算" />
<asp:HyperLink ID="HyperLink1" runat="server" NavigateUrl="../Template/" Text="模板" /><asp:HyperLink ID="Hyperlink2" runat="server" />
<asp:DropDownList ID="DropDownList1" runat="server" /><asp:DropDownList ID="Dropdownlist2" runat="server" />
</div>
<asp:Label ID="Msg" runat="server" ForeColor="Red" /><asp:Label ID="LabelCHK" runat="server" /><asp:Label ID="Getcal1" runat="server" />
<asp:Panel ID="Panel1" runat="server">
<asp:Label ID="Label1" runat="server" /><asp:Label ID="Label2" runat="server" /><asp:Label ID="Label3" runat="server" /><asp:Label ID="Label4" runat="server" />
<asp:Label ID="Label5" runat="server" /><asp:Label ID="Label7" runat="server" /><asp:Label ID="Label8" runat="server" /><asp:Label ID="Label12" runat="server" /><asp:Label ID="Label13" runat="server" />
<table>
<tr><td><asp:Label ID="l1" runat="server" /></td><td><asp:TextBox ID="c1" runat="server" /></td></tr>
<tr><td><asp:Label ID="l2" runat="server" /></td><td><asp:TextBox ID="c2" runat="server" /></td></tr>
<tr><td><asp:Label ID="l3" runat="server" /></td><td><asp:TextBox ID="c3" runat="server" /></td></tr>
<tr><td><asp:Label ID="l4" runat="server" /></td><td><asp:TextBox ID="c4" runat="server" /></td></tr>
<tr><td><asp:Label ID="l5" runat="server" /></td><td><asp:TextBox ID="c5" runat="server" /></td></tr>
<tr><td><asp:Label ID="l6" runat="server" /></td><td><asp:TextBox ID="c6" runat="server" /></td></tr>
<tr><td><asp:Label ID="l7" runat="server" /></td><td><asp:TextBox ID="c7" runat="server" /></td></tr>
<tr><td><asp:Label ID="l8" runat="server" /></td><td><asp:TextBox ID="c8" runat="server" /></td></tr>
<tr><td><asp:Label ID="l9" runat="server" /></td><td><asp:TextBox ID="c9" runat="server" /></td></tr>
<tr><td><asp:Label ID="l10" runat="server" /></td><td><asp:TextBox ID="c10" runat="server" /></td></tr>
<tr><td><asp:Label ID="l11" runat="server" /></td><td><asp:TextBox ID="c11" runat="server" /></td></tr>
<tr><td><asp:Label ID="l12" runat="server" /></td><td><asp:TextBox ID="c12" runat="server" /></td></tr>
<tr><td><asp:Label ID="l13" runat="server" /></td><td><asp:TextBox ID="c13" runat="server" /></td></tr>
<tr><td><asp:Label ID="ls1" runat="server" /></td><td><asp:TextBox ID="str1" runat="server" /></td></tr>
<tr><td><asp:Label ID="ls2" runat="server" /></td><td><asp:TextBox ID="str2" runat="server" /></td></tr>
<tr><td><asp:Label ID="ls3" runat="server" /></td><td><asp:TextBox ID="str3" runat="server" /></td></tr>
<tr><td><asp:Label ID="ls4" runat="server" /></td><td><asp:TextBox ID="str4" runat="server" /></td></tr>
<tr><td><asp:Label ID="l14" runat="server" /></td><td><asp:TextBox ID="c14" runat="server" /></td></tr>
<tr><td><asp:Label ID="l15" runat="server" /></td><td><asp:TextBox ID="c15" runat="server" /></td></tr>
<tr><td><asp:Label ID="l16" runat="server" /></td><td><asp:TextBox ID="c16" runat="server" /></td></tr>
<tr><td><asp:Label ID="l17" runat="server" /></td><td><asp:TextBox ID="c17" runat="server" /></td></tr>
<tr><td><asp:Label ID="l18" runat="server" /></td><td><asp:TextBox ID="c18" runat="server" /></td></tr>
<tr><td><asp:Label ID="l19" runat="server" /></td><td><asp:TextBox ID="c19" runat="server" /></td></tr>
<tr><td><asp:Label ID="l20" runat="server" /></td><td><asp:TextBox ID="c20" runat="server" /></td></tr>
<tr><td><asp:Label ID="l21" runat="server" /></td><td><asp:TextBox ID="c21" runat="server" /></td></tr>
<tr><td><asp:Label ID="l22" runat="server" /></td><td><asp:TextBox ID="c22" runat="server" /><img id="IMG1" runat="server" src="../images/calendar.gif" alt="日期" onclick="PickDate('c22')" /></td></tr>
<tr><td><asp:Label ID="l23" runat="server" /></td><td><asp:TextBox ID="c23" runat="server" /><img id="IMG2" runat="server" src="../images/calendar.gif" alt="日期" onclick="PickDate('c23')" /></td></tr>
<tr><td><asp:Label ID="l24" runat="server" /></td><td><asp:TextBox ID="c24" runat="server" /><img id="IMG3" runat="server" src="../images/calendar.gif" alt="日期" onclick="PickDate('c24')" /></td></tr>
<tr><td><asp:Label ID="l25" runat="server" /></td><td><asp:TextBox ID="c25" runat="server" /><img id="IMG4" runat="server" src="../images/calendar.gif" alt="日期" onclick="PickDate('c25')" /></td></tr>
<tr><td><asp:Label ID="clu1" runat="server" /></td><td><asp:TextBox ID="lu1" runat="server" /><img id="IMG5" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu1')" /></td></tr>
<tr><td><asp:Label ID="clu2" runat="server" /></td><td><asp:TextBox ID="lu2" runat="server" /><img id="IMG6" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu2')" /></td></tr>
<tr><td><asp:Label ID="clu3" runat="server" /></td><td><asp:TextBox ID="lu3" runat="server" /><img id="IMG7" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu3')" /></td></tr>
<tr><td><asp:Label ID="clu4" runat="server" /></td><td><asp:TextBox ID="lu4" runat="server" /><img id="IMG8" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu4')" /></td></tr>
<tr><td><asp:Label ID="clu5" runat="server" /></td><td><asp:TextBox ID="lu5" runat="server" /><img id="Img9" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu5')" /></td></tr>
<tr><td><asp:Label ID="clu6" runat="server" /></td><td><asp:TextBox ID="lu6" runat="server" /><img id="Img10" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu6')" /></td></tr>
<tr><td><asp:Label ID="clu7" runat="server" /></td><td><asp:TextBox ID="lu7" runat="server" /><img id="Img11" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu7')" /></td></tr>
<tr><td><asp:Label ID="clu8" runat="server" /></td><td><asp:TextBox ID="lu8" runat="server" /><img id="Img12" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu8')" /></td></tr>
<tr><td><asp:Label ID="clu9" runat="server" /></td><td><asp:TextBox ID="lu9" runat="server" /><img id="Img13" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu9')" /></td></tr>
<tr><td><asp:Label ID="clu10" runat="server" /></td><td><asp:TextBox ID="lu10" runat="server" /><img id="Img14" runat="server" src="../images/search.gif" alt="选择" onclick="PickCity('lu10')" /></td></tr>
<tr><td><asp:Label ID="l26" runat="server" /></td><td><asp:DropDownList ID="c26" runat="server" /></td></tr>
<tr><td><asp:Label ID="l27" runat="server" /></td><td><asp:DropDownList ID="c27" runat="server" /></td></tr>
<tr><td><asp:Label ID="l28" runat="server" /></td><td><asp:DropDownList ID="c28" runat="server" /></td></tr>
<tr><td><asp:Label ID="l29" runat="server" /></td><td><asp:DropDownList ID="c29" runat="server" /></td></tr>
<tr><td><asp:Label ID="l30" runat="server" /></td><td><asp:DropDownList ID="c30" runat="server" /></td></tr>
<tr><td><asp:Label ID="l35" runat="server" /></td><td><asp:DropDownList ID="c35" runat="server" /></td></tr>
<tr><td><asp:Label ID="l36" runat="server" /></td><td><asp:DropDownList ID="c36" runat="server" /></td></tr>
<tr><td><asp:Label ID="l37" runat="server" /></td><td><asp:DropDownList ID="c37" runat="server" /></td></tr>
<tr><td><asp:Label ID="l38" runat="server" /></td><td><asp:DropDownList ID="c38" runat="server" /></td></tr>
<tr><td><asp:Label ID="l39" runat="server" /></td><td><asp:DropDownList ID="c39" runat="server" /></td></tr>
<tr><td><asp:Label ID="l40" runat="server" /></td><td><asp:DropDownList ID="c40" runat="server" /></td></tr>
<tr><td><asp:Label ID="l31" runat="server" /></td><td><asp:TextBox ID="c31" runat="server" /><asp:Button ID="btcal1" runat="server" Text="计算" /></td></tr>
<tr><td><asp:Label ID="l32" runat="server" /></td><td><asp:TextBox ID="c32" runat="server" /><asp:Button ID="btcal2" runat="server" Text="计算" /></td></tr>
<tr><td><asp:Label ID="l33" runat="server" /></td><td><asp:TextBox ID="c33" runat="server" /><asp:Button ID="btcal3" runat="server" Text="计算" /></td></tr>
<tr><td><asp:Label ID="l34" runat="server" /></td><td><asp:TextBox ID="c34" runat="server" /><asp:Button ID="btcal4" runat="server" Text="计算" /></td></tr>
<tr><td><asp:Label ID="lcb1" runat="server" /></td><td><asp:CheckBoxList ID="cb1" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><asp:Label ID="lcb2" runat="server" /></td><td><asp:CheckBoxList ID="cb2" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><asp:Label ID="lcb3" runat="server" /></td><td><asp:CheckBoxList ID="cb3" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><asp:Label ID="lcb4" runat="server" /></td><td><asp:CheckBoxList ID="cb4" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><asp:Label ID="lcb5" runat="server" /></td><td><asp:CheckBoxList ID="cb5" runat="server" RepeatDirection="Horizontal" /></td></tr>
<tr><td><asp:Label ID="Label14" runat="server" Text="填写人" /></td><td><asp:Label ID="UserName" runat="server" /> <asp:Label ID="DepName" runat="server" /></td></tr>
<tr><td><asp:Label ID="Label16" runat="server" Text="填写时间" /></td><td><asp:Label ID="Lastdate" runat="server" /></td></tr>
</table>
<asp:Label ID="Imageurl1" runat="server" /><asp:Label ID="Imageurl2" runat="server" /><asp:Label ID="Imageurl3" runat="server" /><asp:Label ID="Imageurl4" runat="server" />
</asp:Panel>
<FCKeditorV2:FCKeditor ID="Melvovex_TalbeTra_Info" runat="server" />
<asp:DataGrid ID="DGValidate" runat="server" />
<asp:Panel ID="Panel3" runat="server">
<asp:Label ID="Label38" runat="server" Text="备忘：" /><asp:TextBox ID="TextBox1" runat="server" TextMode="MultiLine" /><asp:Button ID="BtNote" runat="server" Text="发表" />
<asp:DataGrid ID="DataGridNote" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="Melvovex_TalbeTra_Name" HeaderText="备忘" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Employee" HeaderText="发表人" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Time" HeaderText="时间" />
</Columns>
</asp:DataGrid>
</asp:Panel>
<asp:Label ID="Label6" runat="server" Text="相关文件" />
<asp:DataGrid ID="DataGridFile" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="Melvovex_TalbeTra_Id" HeaderText="序号" />
<asp:HyperLinkColumn DataTextField="Melvovex_TalbeTra_Name" DataNavigateUrlField="Melvovex_TalbeTra_URL" HeaderText="名称" Target="_blank" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Employee" HeaderText="上传人" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Time" HeaderText="时间" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<asp:Label ID="Label15" runat="server" Text="相关图片" />
<asp:DataGrid ID="DataGridIMG" runat="server" AutoGenerateColumns="False">
<Columns>
<asp:BoundColumn DataField="Melvovex_TalbeTra_Id" HeaderText="序号" />
<asp:HyperLinkColumn DataTextField="Melvovex_TalbeTra_Name" DataNavigateUrlField="Melvovex_TalbeTra_URL" HeaderText="名称" Target="_blank" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Employee" HeaderText="上传人" />
<asp:BoundColumn DataField="Melvovex_TalbeTra_Time" HeaderText="时间" />
<asp:ButtonColumn CommandName="Delete" Text="删除" />
</Columns>
</asp:DataGrid>
<uc1:WFApproveList ID="WFApproveList1" runat="server" />
<uc1:Approve ID="Approve1" runat="server" />
<div>
<asp:Button ID="BtSubmit1" runat="server" Text="保存" />
<asp:Button ID="Btcopy1" runat="server" Text="复制" />
<asp:Button ID="BtFile1" runat="server" Text="附件" />
<asp:Button ID="Btimg" runat="server" Text="图片" />
<asp:Button ID="BtPrint1" runat="server" Text="打印" />
<asp:Button ID="Creport1" runat="server" Text="报表" />
<asp:Button ID="Btword" runat="server" Text="Word" />
<asp:Button ID="Button2" runat="server" Text="返回" />
<asp:Button ID="btnHistory1" runat="server" Text="历史" />
</div>
</form>
</body>
</html>
