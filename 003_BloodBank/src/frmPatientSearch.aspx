<%@ Page Language="C#" Inherits="BloodBank.frmPatientSearch" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Patient Search</title>
<script type="text/javascript">
// hands the picked row (its first two columns) back to the page that opened this search
function pick(a) {
    var c = a.parentNode.parentNode.cells;
    window.opener.patientPicked(c[1].innerText.trim(), c[2].innerText.trim());
    window.close();
}
</script>
</head>
<body>
<form id="form2" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:TextBox ID="txtSearch" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:Label ID="lblSearchfor" runat="server" />
<asp:Label ID="lblSearchValue" runat="server" />
<asp:Label ID="lblRecordCount" runat="server" />
<asp:GridView ID="gridview1" runat="server" OnDataBound="grvSearchResults_DataBound">
<Columns><asp:TemplateField><ItemTemplate><a href="#" onclick="pick(this); return false;">Select</a></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
