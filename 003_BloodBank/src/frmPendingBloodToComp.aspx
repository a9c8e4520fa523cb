<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmPendingBloodToComp" Title="Units to Split" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Whole-Blood Units Not Yet Split</h2>
<asp:DropDownList ID="days" runat="server" AutoPostBack="true">
<asp:ListItem>Today</asp:ListItem>
<asp:ListItem>Yesterday</asp:ListItem>
<asp:ListItem>Last 7 Days</asp:ListItem>
<asp:ListItem>Last Month</asp:ListItem>
<asp:ListItem>Custom</asp:ListItem>
</asp:DropDownList>
From <asp:TextBox ID="DATEFROM" runat="server" Enabled="false" />
<ajaxToolkit:CalendarExtender ID="DATEFROM_CalendarExtender" runat="server" TargetControlID="DATEFROM" Format="dd/MMM/yyyy" />
To <asp:TextBox ID="DATETO" runat="server" Enabled="false" />
<ajaxToolkit:CalendarExtender ID="DATETO_CalendarExtender" runat="server" TargetControlID="DATETO" Format="dd/MMM/yyyy" />
<asp:Button ID="btnShow" runat="server" Text="Show" OnClick="btnShow_Click" />
<asp:Panel ID="panelUnitInfo" runat="server" />
</asp:Content>
