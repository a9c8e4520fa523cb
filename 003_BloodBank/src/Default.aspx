<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.Default" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Blood Bank</h2>
    <a href="SimpleLogin.htm">Log in</a>
</asp:Content>
