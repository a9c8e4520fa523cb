<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.Account_ChangePassword" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Change Password</h2>
    <asp:ChangePassword ID="ChangeUserPassword" runat="server" DisplayUserName="true" SuccessPageUrl="~/Account_ChangePasswordSuccess.aspx" />
</asp:Content>
