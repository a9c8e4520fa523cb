<%@ Page Language="C#" Inherits="BloodBank.frmDonarSearch" %>
<!DOCTYPE html>
<html>
<head runat="server"><title>Donar Search</title>
<script type="text/javascript">
// hands the picked row (its first two columns) back to the page that opened this search
function pick(a) {
    var c = a.parentNode.parentNode.cells;
    window.opener.donarPicked(c[1].innerText.trim(), c[2].innerText.trim());
    window.close();
}
</script>
</head>
<body>
<form id="form1" runat="server">
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:UpdatePanel ID="UpdatePanel1" runat="server"><ContentTemplate>
<asp:TextBox ID="txtSearch" runat="server" />
<asp:Button ID="btnSearch" runat="server" Text="Search" OnClick="btnSearch_Click" />
<asp:Label ID="lblSearchfor" runat="server" />
<asp:GridView ID="gridview1" runat="server" OnDataBound="grvSearchResults_DataBound" AllowPaging="true" OnPageIndexChanging="gridview1_PageIndexChanging">
<Columns><asp:TemplateField><ItemTemplate><a href="#" onclick="pick(this); return false;">Select</a></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</ContentTemplate></asp:UpdatePanel>
</form>
</body>
</html>
