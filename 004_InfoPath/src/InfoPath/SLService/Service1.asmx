<%@ WebService Language="C#" CodeBehind="Service1.asmx.cs" Class="InfoPath.SLService.Service1" %>
