<%@ Page Language="C#" AutoEventWireup="true" CodeBehind="GridContentAdd.aspx.cs" Inherits="InfoPath.DataGridTemplete.GridContentAdd" %>
<%@ Register Src="../Include/Css.ascx" TagName="Css" TagPrefix="uc1" %>
<%@ Register Src="../SubTable/SubContent.ascx" TagName="SubContent" TagPrefix="uc1" %>
<%@ Register Src="LinkTable.ascx" TagName="LinkTable" TagPrefix="uc1" %>
<%@ Register Src="../WorkFlow/WFApproveList.ascx" TagName="WFApproveList" TagPrefix="uc1" %>
<%@ Register Src="../WorkFlow/Approve.ascx" TagName="Approve" TagPrefix="uc1" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>表格记录</title><script src="../WebTools/suggest.js"></script></head>
<body>
<form id="form1" runat="server">
<uc1:Css ID="Css1" runat="server" />
<asp:Button ID="btnSubmit" runat="server" OnClick="btnaddGridContent_Click" />
<asp:Button ID="btnDel" runat="server" Text="删除" OnClick="btnDel_Click" />
<asp:Button ID="btnHistory" runat="server" Text="历史" OnClick="btnHistory_Click" />
<asp:Button ID="btnViewOneColumn" runat="server" OnClick="btnViewOneColumn_Click" />
<asp:Button ID="btnViewTwoColumn" runat="server" OnClick="btnViewTwoColumn_Click" />
<asp:Button ID="btnViewThreeColumn" runat="server" OnClick="btnViewThreeColumn_Click" />
<asp:Button ID="btnPrint" runat="server" Text="打印" OnClick="btnPrint_Click" />
<asp:Button ID="btnBack" runat="server" OnClick="btnBack_Click" />
<asp:Panel ID="plPrint" runat="server">
<asp:Label ID="lblSSSQ" runat="server" />
<asp:DropDownList ID="ddlYear" runat="server"><asp:ListItem Value="不选">不选</asp:ListItem><asp:ListItem Value="2000">2000</asp:ListItem><asp:ListItem Value="2001">2001</asp:ListItem><asp:ListItem Value="2002">2002</asp:ListItem><asp:ListItem Value="2003">2003</asp:ListItem><asp:ListItem Value="2004">2004</asp:ListItem><asp:ListItem Value="2005">2005</asp:ListItem><asp:ListItem Value="2006">2006</asp:ListItem><asp:ListItem Value="2007">2007</asp:ListItem><asp:ListItem Value="2008">2008</asp:ListItem><asp:ListItem Value="2009">2009</asp:ListItem><asp:ListItem Value="2010">2010</asp:ListItem><asp:ListItem Value="2011">2011</asp:ListItem><asp:ListItem Value="2012">2012</asp:ListItem><asp:ListItem Value="2013">2013</asp:ListItem><asp:ListItem Value="2014">2014</asp:ListItem><asp:ListItem Value="2015">2015</asp:ListItem><asp:ListItem Value="2016">2016</asp:ListItem><asp:ListItem Value="2017">2017</asp:ListItem><asp:ListItem Value="2018">2018</asp:ListItem><asp:ListItem Value="2019">2019</asp:ListItem><asp:ListItem Value="2020">2020</asp:ListItem><asp:ListItem Value="2021">2021</asp:ListItem><asp:ListItem Value="2022">2022</asp:ListItem><asp:ListItem Value="2023">2023</asp:ListItem><asp:ListItem Value="2024">2024</asp:ListItem><asp:ListItem Value="2025">2025</asp:ListItem><asp:ListItem Value="2026">2026</asp:ListItem><asp:ListItem Value="2027">2027</asp:ListItem><asp:ListItem Value="2028">2028</asp:ListItem><asp:ListItem Value="2029">2029</asp:ListItem><asp:ListItem Value="2030">2030</asp:ListItem></asp:DropDownList><asp:Label ID="lbYear" runat="server" />
<asp:DropDownList ID="ddlSqur" runat="server"><asp:ListItem Value="不选">不选</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem></asp:DropDownList><asp:Label ID="lbSqur" runat="server" />
<asp:DropDownList ID="ddlMonth" runat="server"><asp:ListItem Value="不选">不选</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem><asp:ListItem Value="5">5</asp:ListItem><asp:ListItem Value="6">6</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem><asp:ListItem Value="8">8</asp:ListItem><asp:ListItem Value="9">9</asp:ListItem><asp:ListItem Value="10">10</asp:ListItem><asp:ListItem Value="11">11</asp:ListItem><asp:ListItem Value="12">12</asp:ListItem></asp:DropDownList><asp:Label ID="lbMonth" runat="server" />
<asp:DropDownList ID="ddlDay" runat="server"><asp:ListItem Value="不选">不选</asp:ListItem><asp:ListItem Value="1">1</asp:ListItem><asp:ListItem Value="2">2</asp:ListItem><asp:ListItem Value="3">3</asp:ListItem><asp:ListItem Value="4">4</asp:ListItem><asp:ListItem Value="5">5</asp:ListItem><asp:ListItem Value="6">6</asp:ListItem><asp:ListItem Value="7">7</asp:ListItem><asp:ListItem Value="8">8</asp:ListItem><asp:ListItem Value="9">9</asp:ListItem><asp:ListItem Value="10">10</asp:ListItem><asp:ListItem Value="11">11</asp:ListItem><asp:ListItem Value="12">12</asp:ListItem><asp:ListItem Value="13">13</asp:ListItem><asp:ListItem Value="14">14</asp:ListItem><asp:ListItem Value="15">15</asp:ListItem><asp:ListItem Value="16">16</asp:ListItem><asp:ListItem Value="17">17</asp:ListItem><asp:ListItem Value="18">18</asp:ListItem><asp:ListItem Value="19">19</asp:ListItem><asp:ListItem Value="20">20</asp:ListItem><asp:ListItem Value="21">21</asp:ListItem><asp:ListItem Value="22">22</asp:ListItem><asp:ListItem Value="23">23</asp:ListItem><asp:ListItem Value="24">24</asp:ListItem><asp:ListItem Value="25">25</asp:ListItem><asp:ListItem Value="26">26</asp:ListItem><asp:ListItem Value="27">27</asp:ListItem><asp:ListItem Value="28">28</asp:ListItem><asp:ListItem Value="29">29</asp:ListItem><asp:ListItem Value="30">30</asp:ListItem><asp:ListItem Value="31">31</asp:ListItem></asp:DropDownList><asp:Label ID="lbDay" runat="server" />
<asp:CheckBox ID="IsPublic" runat="server" Checked="true" />
<asp:PlaceHolder ID="ListView1" runat="server" />
<asp:Label ID="CorporationID" runat="server" /> <asp:Label ID="BranchID" runat="server" /> <asp:Label ID="DeptID" runat="server" /> <asp:Label ID="UserID" runat="server" /> <asp:Label ID="CreateDate" runat="server" />
</asp:Panel>
<asp:Label ID="Label1" runat="server" Text="明细" />
<uc1:SubContent ID="SubContent1" runat="server" />
<asp:Label ID="Label2" runat="server" Text="关联" />
<uc1:LinkTable ID="LinkTable1" runat="server" />
<asp:Label ID="Label10" runat="server" Text="审批" />
<uc1:WFApproveList ID="WFApproveList1" runat="server" />
<uc1:Approve ID="Approve1" runat="server" />
</form>
</body>
</html>
