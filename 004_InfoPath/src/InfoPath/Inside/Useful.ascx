<%@ Control Language="C#" AutoEventWireup="true" CodeBehind="Useful.ascx.cs" Inherits="InfoPath.Inside.Useful" %>
<ul>
<li><a href="../tools/Asport.aspx">机场查询</a></li>
<li><a href="../tools/Canvas.aspx">画板</a></li>
<li><a href="../tools/Internet.aspx">常用网址</a></li>
<li><a href="../tools/Phone.aspx">电话区号</a></li>
<li><a href="../tools/timeex.aspx">世界时间</a></li>
<li><a href="../tools/Worlda.aspx">世界地图</a></li>
</ul>
