<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.BloodComponentMaster" %>
<asp:Content ContentPlaceHolderID="MainContent" runat="server">
    <script type="text/javascript">
        function getData(code) {
            ajaxData("blcompinfo", code, function (r) {
                enableDisable("true");
                el("txtCode").value = val(r, "code");
                el("txtdesc").value = val(r, "name");
                el("txtExdays").value = val(r, "expirydays");
                el("txtdefault").value = val(r, "defaultqty");
                el("chkstatus").checked = val(r, "notinuse") == "1";
                el("txtencode").value = val(r, "createby");
                el("txtencodedate").value = xmlDate(val(r, "createdate"));
                el("txtlast").value = val(r, "moduser");
                el("txtlastdate").value = xmlDate(val(r, "moddate"));
            });
        }
    </script>
    <h2>Blood Components</h2>
    <div id="entry">
        Code <asp:TextBox ID="txtCode" runat="server" /><br />
        <asp:Label ID="lbldesc" runat="server" Text="Description" />
        <asp:TextBox ID="txtdesc" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator1" runat="server" ControlToValidate="txtdesc" ErrorMessage="Required" /><br />
        <asp:Label ID="lblExdays" runat="server" Text="Expiry days" />
        <asp:TextBox ID="txtExdays" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator3" runat="server" ControlToValidate="txtExdays" ErrorMessage="Required" /><br />
        <asp:Label ID="lbldefault" runat="server" Text="Default quantity" />
        <asp:TextBox ID="txtdefault" runat="server" />
        <asp:RequiredFieldValidator ID="RequiredFieldValidator2" runat="server" ControlToValidate="txtdefault" ErrorMessage="Required" /><br />
        <asp:CheckBox ID="chkstatus" runat="server" Text="Not in use" /><br />
        Encoded by <asp:TextBox ID="txtencode" runat="server" />
        on <asp:TextBox ID="txtencodedate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtencodedate_CalendarExtender" runat="server" TargetControlID="txtencodedate" Format="dd/MMM/yyyy" /><br />
        Last changed by <asp:TextBox ID="txtlast" runat="server" />
        on <asp:TextBox ID="txtlastdate" runat="server" />
        <ajaxToolkit:CalendarExtender ID="txtlastdate_CalendarExtender" runat="server" TargetControlID="txtlastdate" Format="dd/MMM/yyyy" /><br />
    </div>
    <input type="button" value="New" onclick="enableDisable('true')" />
    <asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="cmdSave_Click" />
    <asp:Panel ID="panelTable" runat="server" />
</asp:Content>
