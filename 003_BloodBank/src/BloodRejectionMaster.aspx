<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.BloodRejectionMaster" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        function EditData(code) {
            window.open("frmNewMast.aspx?code=" + encodeURIComponent(code), "test", "width=500,height=400");
        }
        function ReceiveServerData(arg) {
            document.getElementById("<%= panelTest.ClientID %>").outerHTML = arg;
        }
    </script>
    <h2>Blood Tests</h2>
    <asp:LinkButton ID="lnlAddNewTest" runat="server" Text="Add New Test" OnClientClick="window.open('frmNewMast.aspx', 'test', 'width=500,height=400'); return false;" />
    <asp:LinkButton ID="lnlRefresh" runat="server" Text="Refresh" OnClick="lnlRefresh_Click" />
    <asp:Panel ID="panelTest" runat="server" />
    <asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" />
</asp:Content>
