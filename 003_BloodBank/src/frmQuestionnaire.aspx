<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmQuestionnaire" Title="Questionnaire" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Donar Questionnaire</h2>
<asp:HiddenField ID="donarCode" runat="server" />
Donar Name <asp:TextBox ID="txtDonarName" runat="server" ReadOnly="true" />
Date <asp:TextBox ID="txtDate" runat="server" ReadOnly="true" />
Guardian <asp:TextBox ID="txtGaurdian" runat="server" ReadOnly="true" /><br />
<asp:RadioButton ID="optMale" runat="server" GroupName="sex" Text="Male" Checked="true" />
<asp:RadioButton ID="optFemale" runat="server" GroupName="sex" Text="Female" />
City <asp:TextBox ID="txtCity" runat="server" ReadOnly="true" />
Age <asp:TextBox ID="txtAge" runat="server" ReadOnly="true" />
<asp:Panel ID="quesPanel" runat="server" />
<asp:RadioButton ID="rdbAccept" runat="server" GroupName="accept" Text="Accept" Checked="true" />
<asp:RadioButton ID="rdbReject" runat="server" GroupName="accept" Text="Reject" />
<asp:ImageButton ID="btnSave" runat="server" AlternateText="Save" OnClick="btnSave_Click" />
<script type="text/javascript">
// the donar's details (getDataByAjax donorinfo)
function loadDonar(code) {
    ajaxData('donorinfo', code, function (r) {
        if (!r) return;
        el('txtDonarName').value = val(r, 'name');
        el('txtGaurdian').value = val(r, 'guardian');
        el('txtCity').value = val(r, 'lcity');
        el('txtAge').value = val(r, 'age');
        el('optMale').checked = val(r, 'sex') == 'M';
        el('optFemale').checked = val(r, 'sex') == 'F';
    });
}
</script>
</asp:Content>
