<%@ Page Language="C#" MasterPageFile="~/MasterPage.master" Inherits="BloodBank.frmBloodCompStock" Title="Stock" %>
<asp:Content ID="Content2" ContentPlaceHolderID="MainContent" runat="server">
<h2>Stock of Blood Components</h2>
Stock on <asp:TextBox ID="txtdate" runat="server" />
<ajaxToolkit:CalendarExtender ID="txtdate_CalendarExtender" runat="server" TargetControlID="txtdate" Format="dd/MMM/yyyy" />
<asp:ImageButton ID="btnShow" runat="server" AlternateText="Show" OnClick="btnShow_Click" />
<asp:GridView ID="gridview1" runat="server" OnDataBound="gvCompStock_DataBound1">
<Columns><asp:TemplateField><ItemTemplate><a href='Bloodcompstockdetails.aspx?BLCODE=<%# HttpUtility.UrlEncode(Eval("BLCODE").ToString()) %>&amp;COMPCODE=<%# HttpUtility.UrlEncode(Eval("COMPCODE").ToString()) %>&amp;DATE=<%# HttpUtility.UrlEncode(txtdate.Text) %>'>Details</a></ItemTemplate></asp:TemplateField></Columns>
</asp:GridView>
</asp:Content>
