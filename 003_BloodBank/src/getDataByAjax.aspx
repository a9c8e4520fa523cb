<%@ Page Language="C#" Inherits="BloodBank.getDataByAjax" ResponseEncoding="ISO-8859-1" %>
<form id="form1" runat="server"></form>
