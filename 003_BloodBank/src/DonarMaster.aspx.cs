/*
 * Lets the user pick a preset or custom date window and lists the donor records that fall in it.
 * Page_Load runs on every request, postbacks included, so for presets 0 to 3 it rewrites both date
 * boxes before btnShow_Click reads them. Only other choices enable the boxes and leave typed dates
 * in place. btnShow_Click hands both strings to clsQuery.getDonarInfo, runs the query text it
 * returns through TableOperation.getTableByQuery and binds the result to GridDonarReg.
 */
using System;

namespace BloodBank
{
    public partial class DonarMaster : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Each date is formatted as dd/MMM/yyyy (day, abbreviated month name, four-digit
            // year), and the end date is always today. Index 0 gives today to today, index 1
            // starts yesterday, index 2 starts seven days back and index 3 starts one calendar
            // month back.
            if (days.SelectedIndex == 0)
            {
                DATEFROM.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
                DATETO.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 1)
            {
                DATEFROM.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").AddDays(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 2)
            {
                DATEFROM.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").AddDays(-7).ToString("dd/MMM/yyyy"));
                DATETO.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else if (days.SelectedIndex == 3)
            {
                DATEFROM.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").AddMonths(-1).ToString("dd/MMM/yyyy"));
                DATETO.Text = TelreTor.Common.MyCStr(TelreTor.Common.MyCDate(DateTime.Now, "dd/MMM/yyyy").ToString("dd/MMM/yyyy"));
            }
            else
            {
                // Only this branch touches Enabled; the preset branches never disable the boxes
                // again.
                DATEFROM.Enabled = true;
                DATETO.Enabled = true;
            }
        }
        protected void btnShow_Click(object sender, EventArgs e)
        {
            GridDonarReg.DataSource = TableOperation.getTableByQuery(clsQuery.getDonarInfo(TelreTor.Common.MyCStr(DATEFROM.Text), TelreTor.Common.MyCStr(DATETO.Text))); 
            GridDonarReg.DataBind(); 
        }
    }
}
