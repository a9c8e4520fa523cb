<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.DonarTypeMaster" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        function loadRow(e) {
            var code = rowCode(e);
            if (code) ajaxData("getdonartypeinfo", code, function (r) {
                enableDisable("true");
                el("txtCode").value = val(r, "code");
                el("txtName").value = val(r, "name");
                el("chkstatus").checked = val(r, "notinuse") == "1";
                el("txtencode").value = val(r, "createby");
                el("txtencodedate").value = xmlDate(val(r, "createdate"));
                el("txtlast").value = val(r, "moduser");
                el("txtlastdate").value = xmlDate(val(r, "moddate"));
            });
        }
    </script>
    <h2>Donor Types</h2>
    <div id="entry">
        Code <asp:TextBox ID="txtCode" runat="server" /><br />
        Name <asp:TextBox ID="txtName" runat="server" /><br />
        <asp:CheckBox ID="chkstatus" runat="server" Text="Not in use" /><br />
        Encoded by <asp:TextBox ID="txtencode" runat="server" />
        on <asp:TextBox ID="txtencodedate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtencodedate_CalendarExtender" runat="server" TargetControlID="txtencodedate" Format="dd/MMM/yyyy" /><br />
        Last changed by <asp:TextBox ID="txtlast" runat="server" />
        on <asp:TextBox ID="txtlastdate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtlastdate_CalendarExtender" runat="server" TargetControlID="txtlastdate" Format="dd/MMM/yyyy" /><br />
    </div>
    <input type="button" value="New" onclick="enableDisable('true')" />
    <asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="btnSave_Click" />
    <asp:GridView ID="DonarTypeGridView" runat="server" onclick="loadRow(event)" />
</asp:Content>
