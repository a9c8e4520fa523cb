<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmStockDetailOfComp" Title="Stock Ledger" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Receipts and Issues</h2>
Blood Group <asp:TextBox ID="txtBLGroup" runat="server" ReadOnly="true" />
Component <asp:TextBox ID="txtBLComp" runat="server" ReadOnly="true" /><br />
From <asp:TextBox ID="txtFromdate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtFromdate_CalendarExtender" runat="server" TargetControlID="txtFromdate" Format="dd/MMM/yyyy" />
To <asp:TextBox ID="txtToDate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtToDate_CalendarExtender" runat="server" TargetControlID="txtToDate" Format="dd/MMM/yyyy" />
<asp:ImageButton ID="btnShow" runat="server" AlternateText="Show" OnClick="btnShow_Click" />
<asp:GridView ID="gvdetail" runat="server" />
</asp:Content>
