<%@ Page Language="C#" %>
<%@ Import Namespace="System.Collections" %>
<%@ Import Namespace="System.Data" %>
<%@ Import Namespace="System.Drawing.Imaging" %>
<%@ Import Namespace="System.Drawing.Printing" %>
<%@ Import Namespace="TelreTor" %>
<%@ Register Assembly="TelreTor" Namespace="TelreTor.PridalinControls" TagPrefix="p" %>
<%@ Register Assembly="TelreTor" Namespace="TelreTor" TagPrefix="t" %>
<script runat="server">
    // The caller's part: a small table, the report's columns (a group and a total) and a header line.
    clsPridalinReport Report()
    {
        DataTable dt = new DataTable("Stock");
        dt.Columns.Add("Dept", typeof(string));
        dt.Columns.Add("Item", typeof(string));
        dt.Columns.Add("Amount", typeof(double));
        int n = int.Parse(rows.Text);
        for (int i = 1; i <= n; i++)
            dt.Rows.Add(i <= n / 2 ? "Lab" : "Ward", "Item " + i, 10.5 * i);

        clsPridalinReport report = new clsPridalinReport();
        report.Caption = caption.Text;
        report.collHeadSet = new ArrayList();
        clsPridalinReportSetting.AddRep(report.collHeadSet, "Dept", "Dept", 10, false);
        clsPridalinReportSetting.AddRep(report.collHeadSet, "Item", "Item", 20, false);
        clsPridalinReportSetting.AddRep(report.collHeadSet, "Amount", "Amount", 10, true);
        ArrayList line = new ArrayList();
        clsPridalinReportSetting.AddHeaderFooter(line, 1, 1, 30, PridalinValueType.Caption, "Stock on hand, " + DateTime.Today.ToString("dd/MMM/yyyy"));
        report.collHeader = new ArrayList();
        report.collHeader.Add(line);
        report.collFooter = new ArrayList();
        report.GroupField1 = group.SelectedValue;
        report.tb = dt;
        return report;
    }

    string Html()
    {
        clsPridalinReport r = Report();
        return clsPridalinReportSetting.ShowReportOutput("", "STOCK", r.collHeadSet, r.tb, r.Caption, r.collHeader, r.collFooter,
            r.GroupField1, "", "", "", "", "", 0, r.tb.Rows.Count - 1, true, grandTotal.Checked).ToString();
    }

    void Page_Load(object sender, EventArgs e)
    {
        Common.ConnectionName = "Conn";
        report.Text = Html();
    }

    // Printed with Mono's PreviewPrintController: the pages become images, saved as tmp/pageN.png.
    void Print_Click(object sender, EventArgs e)
    {
        PrintDocument document = new PrintDocument();
        PreviewPrintController preview = new PreviewPrintController();
        document.PrintController = preview;
        new clsWindowPrint(Report(), document);
        document.Print();
        PreviewPageInfo[] images = preview.GetPreviewPageInfo();
        pages.Text = "";
        for (int i = 1; i <= images.Length; i++)
        {
            images[i - 1].Image.Save(Server.MapPath("~/tmp/page" + i + ".png"), ImageFormat.Png);
            pages.Text += "<a href='tmp/page" + i + ".png'><img src='tmp/page" + i + ".png' width='200' alt='page " + i + "'/></a> ";
        }
    }

    void Excel_Click(object sender, EventArgs e)
    {
        clsShowExcel excel = new clsShowExcel();
        excel.ExcelReport = Html();
        excel.showReportinExcel();
    }

    void Word_Click(object sender, EventArgs e)
    {
        clsShowWord word = new clsShowWord();
        word.wordReport = Html();
        word.showReportinWord();
    }
</script>
<html>
<head><title>TelreTor example</title></head>
<body>
<form id="form1" runat="server">
    <p:PridalinLabel ID="rowsLabel" runat="server" Text="Rows" />
    <p:PridalinNumericTextBox ID="rows" runat="server" Format="0" Text="6" />
    <p:PridalinWebTextBox ID="caption" runat="server" Text="Stock report" OnChangeScript="this.value=this.value.trim();" />
    <p:PridalinWebComboBox ID="group" runat="server">
        <asp:ListItem Value="Dept">Group by Dept</asp:ListItem>
        <asp:ListItem Value="Item">Group by Item</asp:ListItem>
    </p:PridalinWebComboBox>
    <p:PridalinRadioButton ID="grandTotal" runat="server" GroupName="total" Text="Grand total" Checked="true" />
    <p:PridalinRadioButton ID="noGrandTotal" runat="server" GroupName="total" Text="No grand total" />
    <p:PridalinButton ID="show" runat="server" Text="Show" />
    <p:PridalinButton ID="print" runat="server" Text="Print" OnClick="Print_Click" />
    <p:PridalinButton ID="excel" runat="server" Text="Excel" OnClick="Excel_Click" />
    <p:PridalinLinkButton ID="word" runat="server" Text="Word" OnClick="Word_Click" />
    <t:WebCustomControl1 ID="note" runat="server" Text="Print saves the pages under tmp/; Excel and Word write tmp/tmpN.xls and .doc." />
    <div><asp:Literal ID="pages" runat="server" /></div>
    <asp:Literal ID="report" runat="server" EnableViewState="false" />
</form>
</body>
</html>
