<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmCrossMatchDetail" Title="Cross Match" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Cross Match</h2>
<asp:HiddenField ID="blcode" runat="server" />
<asp:HiddenField ID="compcode" runat="server" />
Request No <asp:TextBox ID="txtReqNo" runat="server" />
<asp:ImageButton ID="imgSearchReqNo" runat="server" AlternateText="Find Request" OnClientClick="window.open('frmRequestSearch.aspx', 'search', 'width=700,height=500'); return false;" />
Date <asp:TextBox ID="txtReqDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtReqDate_CalendarExtender" runat="server" TargetControlID="txtReqDate" Format="dd/MMM/yyyy" /><br />
Unit No <asp:TextBox ID="txtUnitNo" runat="server" />
<asp:ImageButton ID="imgSearchForDonar" runat="server" AlternateText="Find Unit" OnClientClick="window.open('frmDonationSearch.aspx', 'search', 'width=700,height=500'); return false;" />
Patient <asp:TextBox ID="txtPatName" runat="server" />
Blood Group <asp:TextBox ID="txtBLGroup" runat="server" /><br />
Referred By <asp:TextBox ID="txtRefferBy" runat="server" />
<asp:ImageButton ID="imgReferdBy" runat="server" AlternateText="Find Consultant" OnClientClick="window.open('BloodbankSearch.aspx', 'search', 'width=700,height=500'); return false;" />
Component <asp:TextBox ID="drpReqComp" runat="server" />
Cross Matched By <asp:TextBox ID="txtcrossMatchBy" runat="server" /><br />
Units <asp:TextBox ID="txtUnits" runat="server" />
Quantity <asp:TextBox ID="txtReqQty" runat="server" />
<asp:Panel ID="pnlCrsMatchDtl" runat="server" /><br />
Encoded By <asp:TextBox ID="txtEncodeBy" runat="server" />
<asp:TextBox ID="txtEncodeDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtEncodeDate_CalendarExtender" runat="server" TargetControlID="txtEncodeDate" Format="dd/MMM/yyyy" />
Changed By <asp:TextBox ID="txtChangeBy" runat="server" />
<asp:TextBox ID="txtChangeDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtChangeDate_CalendarExtender" runat="server" TargetControlID="txtChangeDate" Format="dd/MMM/yyyy" /><br />
<asp:RadioButton ID="rdoAccepted" runat="server" GroupName="result" Text="Accepted" />
<asp:RadioButton ID="rdoReject" runat="server" GroupName="result" Text="Rejected" Checked="true" />
<asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="btnSave_Click" />
<script type="text/javascript">
// frmRequestSearch hands back the request picked: the page loads it
function requestPicked(code) { location.href = "frmCrossMatchDetail.aspx?RequestNo=" + encodeURIComponent(code); }
// frmDonationSearch hands back the unit picked; the unit's group (code and name) comes with it
function donationPicked(unitno) {
    el("txtUnitNo").value = unitno;
    ajaxData("getunitinfo", unitno, function (row) {
        el("blcode").value = row ? val(row, "blcode") : "";
        el("txtBLGroup").value = row ? val(row, "blgroup") : "";
    });
}
function consultantPicked(code, name) { el("txtRefferBy").value = name; }
</script>
</asp:Content>
