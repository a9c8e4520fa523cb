<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.About" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>About</h2>
    <p>Blood bank: donors, donations, components, requests, cross-match, issue and stock.</p>
</asp:Content>
