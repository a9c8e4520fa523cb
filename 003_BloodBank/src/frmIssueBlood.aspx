<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmIssueBlood" Title="Issue Blood" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Issue Blood</h2>
<asp:HiddenField ID="defaultqty" runat="server" />
<asp:HiddenField ID="crossmatch" runat="server" />
<asp:HiddenField ID="compCode" runat="server" />
Request No <asp:TextBox ID="txtReqNo" runat="server" />
<asp:ImageButton ID="imgSearchReqNo" runat="server" AlternateText="Find Request" OnClientClick="window.open('frmRequestSearch.aspx?type=pendingforissue', 'search', 'width=700,height=500'); return false;" />
Date <asp:TextBox ID="txtReqDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtReqDate_CalendarExtender" runat="server" TargetControlID="txtReqDate" Format="dd/MMM/yyyy" /><br />
Donation No <asp:TextBox ID="txtDonationNo" runat="server" />
Patient <asp:TextBox ID="txtPatName" runat="server" />
Required Date <asp:TextBox ID="txtRequireDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtRequireDate_CalendarExtender" runat="server" TargetControlID="txtRequireDate" Format="dd/MMM/yyyy" /><br />
Blood Group <asp:TextBox ID="txtBLGroup" runat="server" />
Component <asp:TextBox ID="txtReqComp" runat="server" />
Units Requested <asp:TextBox ID="txtNoOfUnit" runat="server" />
Quantity <asp:TextBox ID="txtQty" runat="server" />
Unit No <asp:TextBox ID="txtUnitNo" runat="server" /><br />
Units Issued <asp:TextBox ID="txtIssueUnit" runat="server" />
Quantity Issued <asp:TextBox ID="txtIssueQty" runat="server" />
Issue No <asp:TextBox ID="txtIssueNo" runat="server" />
Issue Date <asp:TextBox ID="txtIssueDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtIssueDate_CalendarExtender" runat="server" TargetControlID="txtIssueDate" Format="dd/MMM/yyyy" /><br />
<asp:ImageButton ID="ImageButton1" runat="server" AlternateText="Issue" OnClick="ImageButton1_Click" />
<script type="text/javascript">
// frmRequestSearch?type=pendingforissue hands back the cross-matched request picked
function requestPicked(code) {
    ajaxData("getPendingRequestforIssue", code, function (row) {
        if (!row) return;
        var f = { txtReqNo: "RequestNo", txtDonationNo: "DonationNo", txtPatName: "patName", txtBLGroup: "BLGroup", txtReqComp: "Component",
            txtNoOfUnit: "qtyinunit", txtQty: "reqqty", txtUnitNo: "unitNO", defaultqty: "defaultqty", crossmatch: "crosscode", compCode: "compcode" };
        for (var id in f) el(id).value = val(row, f[id]);
        el("txtReqDate").value = xmlDate(val(row, "requestDate"));
        el("txtRequireDate").value = xmlDate(val(row, "RequireDate"));
    });
}
function getQty() {
    el("txtIssueQty").value = (parseFloat(el("txtIssueUnit").value) || 0) * (parseFloat(el("defaultqty").value) || 0);
}
</script>
</asp:Content>
