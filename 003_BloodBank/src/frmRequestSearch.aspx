<%@ Page Language="C#" Inherits="BloodBank.frmRequestSearch" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server"><title>Request Search</title>
<script type="text/javascript">
// hands the picked request (its first column) back to the page that opened this search
function pick(a) {
    window.opener.requestPicked(a.parentNode.parentNode.cells[1].innerText.trim());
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
<asp:GridView ID="gridview1" runat="server" OnDataBound="grvSearchResults_DataBound" AllowPaging="true" OnPageIndexChanging="gridview1_PageIndexChanging">
<Columns><asp:TemplateField><ItemTemplate><a href="#" onclick="pick(this); return false;">Select</a></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
