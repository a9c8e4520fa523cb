<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.Account_ChangePasswordSuccess" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Change Password</h2>
    <p>Your password has been changed.</p>
</asp:Content>
