<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmGroupMaster" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <h2>Question Groups</h2>
    <asp:Panel ID="Panel1" runat="server">
        Group Code <asp:TextBox ID="txtgrpcode" runat="server" MaxLength="10" /><br />
        Group Name <asp:TextBox ID="txtgrpname" runat="server" /><br />
        <asp:CheckBox ID="chkdonate" runat="server" Text="Asked at donation" /><br />
        <asp:Button ID="btngrpAdd" runat="server" Text="Add" OnClick="btngrpAdd_Click1" />
    </asp:Panel>
</asp:Content>
