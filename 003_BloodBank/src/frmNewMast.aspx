<%@ Page Language="C#" Inherits="BloodBank.frmNewMast" %>
<!DOCTYPE html>
<html>
<head><title>Blood Test</title></head>
<body>
<form id="form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="UpdatePanel1" runat="server">
        <ContentTemplate>
            Test Name <asp:TextBox ID="txtTestName" runat="server" /><br />
            Accepted Value <asp:TextBox ID="txtAccValue" runat="server" /><br />
            Rejected Value <asp:TextBox ID="txtRegValue" runat="server" /><br />
            Created by <asp:TextBox ID="txtUser" runat="server" />
            on <asp:TextBox ID="txtCreateDate" runat="server" />
            <ajaxToolkit:CalendarExtender ID="txtCreateDate_CalendarExtender" runat="server" TargetControlID="txtCreateDate" Format="dd/MMM/yyyy" /><br />
            Changed by <asp:TextBox ID="txtModUser" runat="server" />
            on <asp:TextBox ID="txtModDate" runat="server" />
            <ajaxToolkit:CalendarExtender ID="txtModDate_CalendarExtender" runat="server" TargetControlID="txtModDate" Format="dd/MMM/yyyy" /><br />
            <input type="hidden" id="testcode" runat="server" />
        </ContentTemplate>
    </asp:UpdatePanel>
    <asp:Button ID="btnOk" runat="server" Text="OK" OnClick="btnOk_Click" />
    <asp:Button ID="btnCancel" runat="server" Text="Cancel" OnClientClick="window.close(); return false;" />
</form>
</body>
</html>
