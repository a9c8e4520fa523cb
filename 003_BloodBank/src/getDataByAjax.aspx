<%@ Page Language="C#" Inherits="BloodBank.getDataByAjax" %>
<form id="form1" runat="server"></form>
