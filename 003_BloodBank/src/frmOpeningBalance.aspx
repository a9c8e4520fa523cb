<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmOpeningBalance" ValidateRequest="false" Title="Opening Balance" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Opening Balance</h2>
<asp:Literal ID="ErrorMessage" runat="server" />
<asp:ValidationSummary ID="RegisterUserValidationSummary" runat="server" />
Date <asp:TextBox ID="txtDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtDate_CalendarExtender" runat="server" TargetControlID="txtDate" Format="dd/MMM/yyyy" />
<table id="opnRows"><tr><th>Blood Group</th><th>Component</th><th>Unit No</th><th>Expiry Date</th><th>Qty</th></tr></table>
<input type="button" value="+" onclick="addRow()" />
<input type="button" value="Save" onclick="saveRows()" />
<script type="text/javascript">
var groups = [], comps = [], rows = 0;
function options(row, list) {
    for (; row; row = row.nextElementSibling) list.push("<option value='" + val(row, "code") + "'>" + val(row, "name") + "</option>");
}
// the groups (getAllBloodGroup) and components (getAllBloodComp) to choose from, then the first row
function loadCombo() {
    ajaxData("getAllBloodGroup", "", function (row) {
        options(row, groups);
        ajaxData("getAllBloodComp", "", function (row) { options(row, comps); addRow(); });
    });
}
function addRow() {
    rows++;
    document.getElementById("opnRows").insertRow(-1).innerHTML = "<td><select id='selBlGroup" + rows + "'>" + groups.join("") +
        "</select></td><td><select id='selBlComp" + rows + "'>" + comps.join("") + "</select></td><td><input id='unitNo" + rows +
        "' /></td><td><input id='expiryDate" + rows + "' /></td><td><input id='Qty" + rows + "' /></td>";
}
function xmlAttr(v) { return v.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/"/g, "&quot;"); }
// the rows go to the server as <Items><Item BlGroup BlComp UnitNo ExpiryDate Qty Date/></Items>
function saveRows() {
    var x = "<Items>", f = { BlGroup: "selBlGroup", BlComp: "selBlComp", UnitNo: "unitNo", ExpiryDate: "expiryDate", Qty: "Qty" };
    for (var i = 1; i <= rows; i++) {
        x += "<Item";
        for (var a in f) x += " " + a + '="' + xmlAttr(document.getElementById(f[a] + i).value) + '"';
        x += ' Date="' + xmlAttr(el("txtDate").value) + '"/>';
    }
    CallServer(x + "</Items>", "");
}
function ReceiveServerData(result) {
    alert(result == "True" ? "Data Saved Successfully." : "Error in Saving Data.");
}
</script>
</asp:Content>
