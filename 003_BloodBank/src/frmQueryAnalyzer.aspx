<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmQueryAnalyzer" Title="Query Log" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Query Log</h2>
Logging is <asp:Label ID="lblStatus" runat="server" /> (opening this page again switches it)
<asp:LinkButton ID="lnkRefresh" runat="server" Text="Refresh" OnClick="lnkRefresh_Click" />
<asp:LinkButton ID="lnkClear" runat="server" Text="Clear" OnClick="lnkClear_Click" /><br />
<asp:Label ID="lblquery" runat="server" />
</asp:Content>
