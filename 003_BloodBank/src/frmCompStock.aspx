<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmCompStock" ValidateRequest="false" Title="Split a Unit" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Split a Unit into Components</h2>
Unit No <asp:TextBox ID="txtUnitNo" runat="server" />
Blood Group <asp:TextBox ID="txtblgroup" runat="server" />
Component <asp:TextBox ID="txtCompName" runat="server" /><br />
Collection Date <asp:TextBox ID="txtCollDate" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator1" runat="server" ControlToValidate="txtCollDate" ValidationExpression="\d{2}/[A-Za-z]{3}/\d{4}" ErrorMessage="dd/MMM/yyyy" Display="Dynamic" />
<ajaxToolkit:CalendarExtender ID="txtCollDate_CalendarExtender" runat="server" TargetControlID="txtCollDate" Format="dd/MMM/yyyy" />
Expiry Date <asp:TextBox ID="txtExpDate" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator2" runat="server" ControlToValidate="txtExpDate" ValidationExpression="\d{2}/[A-Za-z]{3}/\d{4}" ErrorMessage="dd/MMM/yyyy" Display="Dynamic" />
<ajaxToolkit:CalendarExtender ID="txtExpDate_CalendarExtender" runat="server" TargetControlID="txtExpDate" Format="dd/MMM/yyyy" /><br />
Available Qty <asp:TextBox ID="txtAvailQty" runat="server" />
Component Date <asp:TextBox ID="txtCompDate" runat="server" />
<asp:RegularExpressionValidator ID="RegularExpressionValidator3" runat="server" ControlToValidate="txtCompDate" ValidationExpression="\d{2}/[A-Za-z]{3}/\d{4}" ErrorMessage="dd/MMM/yyyy" Display="Dynamic" />
<ajaxToolkit:CalendarExtender ID="txtCompDate_CalendarExtender" runat="server" TargetControlID="txtCompDate" Format="dd/MMM/yyyy" />
<asp:Panel ID="panelCompDetail" runat="server">
<table id="compRows"><tr><th>Component</th><th>Expiry Date</th><th>Qty</th></tr></table>
<input type="button" value="+" onclick="addRow()" />
<input type="button" value="Save" onclick="saveRows()" />
</asp:Panel>
<script type="text/javascript">
var comps = [], rows = 0;
// the components to split into (getAllBloodComp), then the first row
function loadCombo() {
    ajaxData("getAllBloodComp", "", function (row) {
        for (; row; row = row.nextElementSibling) comps.push("<option value='" + val(row, "code") + "'>" + val(row, "name") + "</option>");
        addRow();
    });
}
function addRow() {
    rows++;
    document.getElementById("compRows").insertRow(-1).innerHTML = "<td><select id='selBlComp" + rows + "'>" + comps.join("") +
        "</select></td><td><input id='expiryDate" + rows + "' /></td><td><input id='Qty" + rows + "' /></td>";
}
function xmlAttr(v) { return v.replace(/&/g, "&amp;").replace(/</g, "&lt;").replace(/"/g, "&quot;"); }
// the rows go to the server as <Items><Item BlComp ExpiryDate Qty/></Items>
function saveRows() {
    var x = "<Items>";
    for (var i = 1; i <= rows; i++)
        x += '<Item BlComp="' + xmlAttr(document.getElementById("selBlComp" + i).value) + '" ExpiryDate="' + xmlAttr(document.getElementById("expiryDate" + i).value) +
            '" Qty="' + xmlAttr(document.getElementById("Qty" + i).value) + '"/>';
    CallServer(x + "</Items>", "");
}
function ReceiveServerData(result) {
    alert(result == "True" ? "Data Saved Successfully." : "Error in Saving Data.");
    if (result == "True") location.href = "frmPendingBloodToComp.aspx";
}
</script>
</asp:Content>
