<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmBloodRequest" Title="Blood Request" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Blood Request</h2>
<asp:HiddenField ID="HidDefaultQty" runat="server" />
<asp:CheckBox ID="chkRequestOthHospital" runat="server" Text="Request from other hospital" />
<asp:TextBox ID="txtHospitalname" runat="server" />
<asp:ImageButton ID="imgBtnNewHospital" runat="server" AlternateText="New" OnClientClick="return false;" /><br />
Request No <asp:TextBox ID="txtRequestNo" runat="server" ReadOnly="true" />
Date <asp:TextBox ID="txtRequestDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtRequestDate_CalendarExtender" runat="server" TargetControlID="txtRequestDate" Format="dd/MMM/yyyy" /><br />
IPD No <asp:TextBox ID="txtIPDNo" runat="server" />
<a href="#" onclick="window.open('frmPatientSearch.aspx', 'search', 'width=700,height=500'); return false;">Select Patient</a>
Name <asp:TextBox ID="txtPatName" runat="server" />
MN Req No <asp:TextBox ID="txtMNreqNo" runat="server" /><br />
<asp:RadioButton ID="radMale" runat="server" GroupName="sex" Text="Male" Checked="true" />
<asp:RadioButton ID="radFemale" runat="server" GroupName="sex" Text="Female" />
Age <asp:TextBox ID="txtAge" runat="server" />
Blood Group <asp:DropDownList ID="drpBLGroup" runat="server" DataTextField="name" DataValueField="code" />
Room <asp:TextBox ID="txtRoomNo" runat="server" /><br />
Rh <asp:DropDownList ID="drpRhtype" runat="server"><asp:ListItem>+ve</asp:ListItem><asp:ListItem>-ve</asp:ListItem></asp:DropDownList>
Mother's Blood Group <asp:DropDownList ID="drpMBLGroup" runat="server" DataTextField="name" DataValueField="code" />
Referred By <asp:TextBox ID="txtRefferBy" runat="server" />
Required Date <asp:TextBox ID="txtRequiredate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtRequiredate_CalendarExtender" runat="server" TargetControlID="txtRequiredate" Format="dd/MMM/yyyy" /><br />
Component <asp:DropDownList ID="drpReqComp" runat="server" DataTextField="name" DataValueField="code" onchange="getDefaultQty(this.value)" />
Units <asp:TextBox ID="txtNoOfUnit" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtNoOfUnit" ValidationExpression="\d+" ErrorMessage="Units must be a number" Display="Dynamic" />
<ajaxToolkit:ValidatorCalloutExtender ID="ValidatorCalloutExtender1" runat="server" TargetControlID="RegularExpressionValidator1" />
Quantity <asp:TextBox ID="txtReqQty" runat="server" /><br />
Encoded By <asp:TextBox ID="txtEncodedBy" runat="server" />
<asp:TextBox ID="txtEncodeDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtEncodeDate_CalendarExtender" runat="server" TargetControlID="txtEncodeDate" Format="dd/MMM/yyyy" />
Changed By <asp:TextBox ID="txtChangeBy" runat="server" />
<asp:TextBox ID="txtChangeDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtChangeDate_CalendarExtender" runat="server" TargetControlID="txtChangeDate" Format="dd/MMM/yyyy" /><br />
<asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="btnSave_Click" />
<script type="text/javascript">
// default quantity of one unit of the component
function getDefaultQty(code) {
    ajaxData("getqty", code, function (row) { el("HidDefaultQty").value = row ? val(row, "defaultqty") : ""; CalculateQty(); });
}
function CalculateQty() {
    el("txtReqQty").value = (parseFloat(el("txtNoOfUnit").value) || 0) * (parseFloat(el("HidDefaultQty").value) || 0);
}
// frmPatientSearch hands back the admitted patient picked
function patientPicked(patno, name) {
    el("txtIPDNo").value = patno;
    el("txtPatName").value = name;
    ajaxData("patientinfo", patno, function (row) {
        if (!row) return;
        el("txtAge").value = val(row, "age");
        el(val(row, "sex") == "F" ? "radFemale" : "radMale").checked = true;
        el("drpBLGroup").value = val(row, "blgroup");
        el("txtRefferBy").value = val(row, "refferBy");
        el("txtRoomNo").value = val(row, "LastRoom");
    });
}
</script>
</asp:Content>
