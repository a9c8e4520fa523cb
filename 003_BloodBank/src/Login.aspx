<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.Account_Login" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Log In</h2>
    <asp:Login ID="LoginUser" runat="server" OnLoggedIn="LoginUser_LoggedIn" />
    <%-- Register.aspx, where the code points this link, is not part of the site: users are in USERROLE. --%>
    <asp:HyperLink ID="RegisterHyperLink" runat="server" Visible="false">Register</asp:HyperLink>
</asp:Content>
