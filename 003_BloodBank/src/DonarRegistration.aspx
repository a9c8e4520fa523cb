<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.DonarRegistration" Title="Donar Registration" %>
<asp:Content ID="Content1" ContentPlaceHolderID="HeadContent" runat="server">
<script type="text/javascript">
if (!document.attachEvent) document.attachEvent = function (name, f) { document.addEventListener(name.substring(2), f); };
</script>
</asp:Content>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Donar Registration</h2>
<asp:HiddenField ID="CheckNew" runat="server" Value="true" />
Donation No <asp:TextBox ID="txtDonation" runat="server" ReadOnly="true" />
Donar No <asp:TextBox ID="txtDonar" runat="server" />
<input type="button" value="Existing Donar" onclick="window.open('frmDonarSearch.aspx', 'donarsearch', 'width=800,height=500,scrollbars=yes')" /><br />
Donar Name <asp:TextBox ID="txtDonarName" runat="server" />
Donation Date <asp:TextBox ID="txtdonDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtIDate_CalendarExtender" runat="server" TargetControlID="txtdonDate" Format="dd/MMM/yyyy" />
Guardian <asp:TextBox ID="txtGuardian" runat="server" />
<ajaxToolkit:TabContainer ID="TabContainer1" runat="server">
<ajaxToolkit:TabPanel ID="TabPanel1" runat="server" HeaderText="Donar Details">
Donar Type <asp:DropDownList ID="txtDonarTyp" runat="server" DataTextField="name" DataValueField="code" />
Sex <asp:DropDownList ID="DrpSex" runat="server"><asp:ListItem Value="M">Male</asp:ListItem><asp:ListItem Value="F">Female</asp:ListItem></asp:DropDownList>
Date of Birth <asp:TextBox ID="txtDOB" runat="server" />
<ajaxToolkit:CalendarExtender ID="TextBox2_CalendarExtender" runat="server" TargetControlID="txtDOB" Format="dd/MMM/yyyy" />
Age <asp:TextBox ID="txtAge" runat="server" />
Blood Group <asp:DropDownList ID="txtBLGroup" runat="server" DataTextField="name" DataValueField="code" /><br />
Mobile No <asp:TextBox ID="txtMobileNO" runat="server" />
<asp:RegularExpressionValidator ID="rexNumber" runat="server" ControlToValidate="txtMobileNO" ValidationExpression="[0-9]+" ErrorMessage="Numbers only" />
Email <asp:TextBox ID="txtEmail" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtEmail" ValidationExpression="\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*" ErrorMessage="Invalid Email" />
Emergency Contact <asp:TextBox ID="txtEmergencyContact" runat="server" /><br />
Local Address <asp:TextBox ID="txtAdd1" runat="server" /> <asp:TextBox ID="txtAdd2" runat="server" />
City <asp:TextBox ID="txtLcity" runat="server" /> State <asp:TextBox ID="txtLState" runat="server" /> Country <asp:TextBox ID="txtLCountry" runat="server" />
Phone (Res) <asp:TextBox ID="txtLphoneRes" runat="server" /> Phone (Off) <asp:TextBox ID="txtLphoneOff" runat="server" /> Pin <asp:TextBox ID="txtLPin" runat="server" /><br />
Permanent Address <asp:TextBox ID="txtPAdd1" runat="server" /> <asp:TextBox ID="txtPAdd2" runat="server" />
City <asp:TextBox ID="txtPcity" runat="server" /> State <asp:TextBox ID="txtPState" runat="server" /> Country <asp:TextBox ID="txtPcountry" runat="server" />
Phone (Res) <asp:TextBox ID="txtPhoneRes" runat="server" /> Phone (Off) <asp:TextBox ID="txtPhoneOff" runat="server" /> Pin <asp:TextBox ID="txtPPin" runat="server" />
</ajaxToolkit:TabPanel>
<ajaxToolkit:TabPanel ID="TabPanel2" runat="server" HeaderText="Donation Details">
Pulse <asp:TextBox ID="txtPulseValue" runat="server" /> <asp:TextBox ID="txtPluseUnit" runat="server" />
Temperature <asp:TextBox ID="txtTempValue" runat="server" /> <asp:TextBox ID="txtTempUnit" runat="server" /><br />
Weight <asp:TextBox ID="txtweightValue" runat="server" /> <asp:TextBox ID="txtweightUnit" runat="server" />
Blood Pressure <asp:TextBox ID="txtBPVlaue" runat="server" /> <asp:TextBox ID="txtBPUnit" runat="server" />
Height <asp:TextBox ID="txtheightValue" runat="server" /> <asp:TextBox ID="txtHeightUnit" runat="server" />
<asp:Panel ID="PnlScreening" runat="server" />
Unit No <asp:TextBox ID="txtUnitNo" runat="server" ReadOnly="true" />
Reason <asp:TextBox ID="txtReason" runat="server" />
<asp:RadioButton ID="rdoAccept" runat="server" GroupName="result" Text="Accept" Checked="true" />
<asp:RadioButton ID="rdoReject" runat="server" GroupName="result" Text="Reject" /><br />
Lab Remarks <asp:TextBox ID="txtLabRemarks0" runat="server" />
Received Qty <asp:TextBox ID="txtRecvQty" runat="server" />
Other Chemical Qty <asp:TextBox ID="txtOtherChemQty0" runat="server" />
</ajaxToolkit:TabPanel>
<ajaxToolkit:TabPanel ID="TabPanel3" runat="server" HeaderText="Questionnaire">
<asp:Panel ID="panelbrkComp" runat="server" />
<asp:Panel ID="panelbrkComp1" runat="server" />
</ajaxToolkit:TabPanel>
</ajaxToolkit:TabContainer>
<asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="btnSave_Click" />
<script type="text/javascript">
var donarFields = { Code: 'txtDonar', Name: 'txtDonarName', Guardian: 'txtGuardian', Type: 'txtDonarTyp', DOB: 'txtDOB', Age: 'txtAge', Sex: 'DrpSex', BloodGroup: 'txtBLGroup',
    Email: 'txtEmail', MobileNo: 'txtMobileNO', ContactNoInEmgcy: 'txtEmergencyContact', LAdd1: 'txtAdd1', LAdd2: 'txtAdd2', Lcity: 'txtLcity', Lstate: 'txtLState',
    Lcountry: 'txtLCountry', LpinCode: 'txtLPin', LPhoneRes: 'txtLphoneRes', LPhoneOff: 'txtLphoneOff', PAdd1: 'txtPAdd1', PAdd2: 'txtPAdd2', Pcity: 'txtPcity',
    Pstate: 'txtPState', Pcountry: 'txtPcountry', PpinCode: 'txtPPin', PPhoneRes: 'txtPhoneRes', PPhoneOff: 'txtPhoneOff', Height: 'txtheightValue', Weight: 'txtweightValue' };
var donationFields = { Code1: 'txtDonation', DonationDate: 'txtdonDate', Pulse: 'txtPulseValue', Temperature: 'txtTempValue', Weight1: 'txtweightValue', Height1: 'txtheightValue',
    BloodPressure: 'txtBPVlaue', UnitNo: 'txtUnitNo', RQty: 'txtRecvQty', OtherChemQty: 'txtOtherChemQty0', RejectionReason: 'txtReason', LabRemarks: 'txtLabRemarks0' };
function fill(r, fields) {
    for (var f in fields) el(fields[f]).value = /date|dob/i.test(f) ? xmlDate(val(r, f)) : val(r, f);
}
// the donar picked in frmDonarSearch: a further donation of that donar
function donarPicked(code) {
    ajaxData('donorinfo', code, function (r) {
        if (!r) return;
        fill(r, donarFields);
        el('CheckNew').value = 'false';
    });
}
// ?code=: the donation, read-only
function GetCode() {
    var code = new URLSearchParams(location.search).get('code');
    ajaxData('getDonarDonationinfo', code, function (r) {
        if (!r) return;
        fill(r, donarFields);
        fill(r, donationFields);
        el(val(r, 'isAccepted') == '1' ? 'rdoAccept' : 'rdoReject').checked = true;
    });
    ajaxData('getScreeninginfo', code, function (r) {
        for (; r; r = r.nextElementSibling)
            for (var a = 0; el('lbl_Name' + a); a++)
                if (el('lbl_Name' + a).textContent.trim() == val(r, 'name')) {
                    el('txt_Result' + a).value = val(r, 'result');
                    el('txt_DoneBy' + a).value = val(r, 'doneby');
                }
    });
}
// a screening result equal to the test's rejected value rejects the donation
function Validate(n) {
    var name = el('lbl_Name' + (n - 1)).textContent.trim();
    ajaxData('getTestValues', name, function (r) {
        if (r && el('txt_Result' + (n - 1)).value.trim() == val(r, 'RejectedValue')) {
            el('rdoReject').checked = true;
            alert(name + ': rejected value');
        }
    });
}
// Alt+1..3 goes to that tab
function ShortcutKeys(e) {
    var tab = e.altKey ? el('TabPanel' + String.fromCharCode(e.keyCode)) : null;
    if (tab) tab.querySelector('input,select').focus();
}
</script>
</asp:Content>
