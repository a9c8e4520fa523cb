/*
 * Sets up the blood bank schema. Each helper opens its own "conn" connection, builds a list of SQL
 * column definitions (name, type and key or null rule) and passes it with a table name to
 * Common.changeTableACCESS, then closes the connection. createAllAP_BloodBankTables runs every
 * helper in a fixed sequence, and Verify calls it after each successful login, so the whole
 * sequence runs again on every sign-in. The sequence also seeds a WHOLEBLOOD component row when
 * AP_BloodCompMast has none.
 */
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using TelreTor;

namespace BloodBank
{
public class clsCreateTables
{
    /// <summary>
    /// Holds no state; every other member is static and the constructor does nothing.
    /// </summary>
    public clsCreateTables()
    {
    }
    /// <summary>
    /// Order matters where a step reads earlier output: createDefaultBloodComp queries
    /// AP_BloodCompMast, which createAP_BloodCompMast handles near the start of the list. The two
    /// question tables come last, after the seed row.
    /// </summary>
    public static void createAllAP_BloodBankTables()
    {
        createAP_BloodGroupMast();
        createAp_QuesMast();
        createAp_DonarTypMast();
        createAP_BloodCompMast();
        createAP_BloodTestMast();
        createAP_DonarInfo();
        createAP_DonationDetails();
        createAP_DonarScreening();
        createAP_CompStock();
        createAP_CompStockTR();
        createTableinAP();
        createAP_BloodRequest();
        createAP_CrossMatch();
        createAP_CrossMatchTr();
        createAP_CrossMatchTest();
        createAP_IssueBlood();
        createDefaultBloodComp();
        createAp_quesResponse();
        createAp_quesGroup();

    }
    /// <summary>
    /// GroupCode is the primary key. frmGroupMaster inserts into exactly these three columns, with
    /// IsDonate set to 1 or 0 from its checkbox.
    /// </summary>
    private static void createAp_quesGroup()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("GroupCode char(10) primary key");
        columns.Add("Name varchar(100) null");
        columns.Add("IsDonate int null");
        Common.changeTableACCESS(columns, "Ap_quesGroup", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// No column is declared a primary key, so nothing in this definition stops several rows with
    /// the same QuesCode and DonarCode. Each answer is stored with its own Date and isAccepted
    /// value.
    /// </summary>
    private static void createAp_quesResponse()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("QuesCode char(10) null");
        columns.Add("DonarCode char(11)null");
        columns.Add("Response int null");
        columns.Add("isAccepted int null");
        columns.Add("Date datetime null");
        Common.changeTableACCESS(columns, "Ap_quesResponse", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Keyed by Code; frmStockDetailOfComp looks up Name by Code here to show the group given in
    /// its BLCODE parameter. The last four columns record who created and last changed a row and
    /// when, a layout repeated in most of the master tables below.
    /// </summary>
    public static void createAP_BloodGroupMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("Name varchar(100) null");
        columns.Add("RhType varchar(50) null");
        columns.Add("NotInUse int null");
        columns.Add("CreateBy varchar(100) null");
        columns.Add("CreateDate datetime null");
        columns.Add("ModUser varchar(100) null");
        columns.Add("ModDate datetime null");
        Common.changeTableACCESS(columns, "AP_BloodGroupMast", SQLconn);
        SQLconn.Close();
    }

    /// <summary>
    /// Same Code, Name, NotInUse and audit layout as the blood group master, without RhType; the
    /// table name is passed as "AP_DonarTypMast" in that letter case.
    /// </summary>
    public static void createAp_DonarTypMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("Name varchar(100) null");
        columns.Add("NotInUse int null");
        columns.Add("CreateBy varchar(100) null");
        columns.Add("CreateDate datetime null");
        columns.Add("ModUser varchar(100) null");
        columns.Add("ModDate datetime null");
        Common.changeTableACCESS(columns, "AP_DonarTypMast", SQLconn);
        SQLconn.Close();
    }

    /// <summary>
    /// GrpCode has the same char(10) type as Ap_quesGroup.GroupCode. quescheck is an int column
    /// beside question text of up to 255 characters.
    /// </summary>
    public static void createAp_QuesMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("Question varchar(255) null");
        columns.Add("NotInUse int null");
        columns.Add("CreateBy varchar(100) null");
        columns.Add("CreateDate datetime null");
        columns.Add("ModUser varchar(100) null");
        columns.Add("ModDate datetime null");
        columns.Add("GrpCode char(10) null");
        columns.Add("quescheck int null");


        Common.changeTableACCESS(columns, "AP_QuesMast", SQLconn);
        SQLconn.Close();
    }

    /// <summary>
    /// frmStockDetailOfComp reads Code and Name here for its COMPCODE parameter.
    /// createDefaultBloodComp writes its seed row into Code, name, Defaultqty, notinuse,
    /// expirydays, createby and createdate, which differ from these names only in letter case.
    /// </summary>
    public static void createAP_BloodCompMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("Name varchar(100) null");
        columns.Add("DefaultQty int null");
        columns.Add("NotInUse int null");
        columns.Add("ExpiryDays int null");
        columns.Add("CreateBy varchar(100) null");
        columns.Add("CreateDate datetime null");
        columns.Add("ModUser varchar(100) null");
        columns.Add("ModDate datetime null");
        Common.changeTableACCESS(columns, "AP_BloodCompMast", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Keyed by Code, with the accepted and rejected values each stored as text of up to 50
    /// characters.
    /// </summary>
    public static void createAP_BloodTestMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("Name varchar(100) null");
        columns.Add("AcceptedValue varchar(50) null");
        columns.Add("RejectedValue varchar(50) null");
        columns.Add("CreateBy varchar(100) null");
        columns.Add("CreateDate datetime null");
        columns.Add("ModUser varchar(100) null");
        columns.Add("ModDate datetime null");
       Common.changeTableACCESS(columns, "AP_BloodTestMast", SQLconn);
       SQLconn.Close();

    }
    /// <summary>
    /// Keyed by Code. Each donor row has two address blocks, the L-prefixed and the P-prefixed
    /// columns, each with two address lines, city, state, country, pin code and two phone numbers.
    /// DOB and Age are both stored.
    /// </summary>
    public static void createAP_DonarInfo()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("Name varchar(100) null");
        columns.Add("Guardian varchar(100) null");
        columns.Add("Type varchar(100) null");
        columns.Add("DOB datetime null");
        columns.Add("Age int null");
        columns.Add("Sex char(10) null");
        columns.Add("Height float null");
        columns.Add("Weight float null");
        columns.Add("BloodGroup char(30) null");
        columns.Add("Email varchar(100) null");
        columns.Add("MobileNo char(20) null");
        columns.Add("ContactNoInEmgcy char(20) null");
        columns.Add("LAdd1 varchar(200) null");
        columns.Add("LAdd2 varchar(200) null");
        columns.Add("Lcity varchar(100) null");
        columns.Add("Lstate varchar(100) null");
        columns.Add("Lcountry varchar(100) null");
        columns.Add("LpinCode char(10) null");
        columns.Add("LPhoneRes char(20) null");
        columns.Add("LPhoneOff char(20) null");
        columns.Add("PAdd1 varchar(200) null");
        columns.Add("PAdd2 varchar(200) null");
        columns.Add("Pcity varchar(100) null");
        columns.Add("Pstate varchar(100) null");
        columns.Add("Pcountry varchar(100) null");
        columns.Add("PpinCode char(10) null");
        columns.Add("PPhoneRes char(20) null");
        columns.Add("PPhoneOff char(20) null");
        
        Common.changeTableACCESS(columns, "AP_DonarInfo", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// No column is a primary key here, and Code is a nullable char(10). RejectionReason and
    /// LabRemarks use the type name "memo", passed on as written. The other columns record pulse,
    /// temperature, weight, height, blood pressure, the unit number, quantities and audit fields.
    /// </summary>
    public static void createAP_DonationDetails()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) null");
        columns.Add("DonarCode char(10) null");
        columns.Add("DonationDate datetime null");
        columns.Add("Pulse int null");
        columns.Add("Temperature float null");
        columns.Add("Weight float null");
        columns.Add("Height float null");
        columns.Add("BloodPressure float null");
        columns.Add("UnitNo char(10) null");
        columns.Add("isAccepted int null");
        columns.Add("RQty float null");
        columns.Add("OtherChemQty float null");
        columns.Add("RejectionReason memo null");
        columns.Add("LabRemarks memo null");
        columns.Add("HospitalName varchar(200) null");
        columns.Add("HospitalNo int null");
        columns.Add("CreateUser varchar(100) null");
        columns.Add("CreateDate datetime null");
        columns.Add("ModUser varchar(100) null");
        columns.Add("ModDate datetime null");
        Common.changeTableACCESS(columns, "Ap_DonationDetails", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Unlike the other keyed tables, code is declared "primary key not null". Each row pairs a
    /// TestCode with a DonationCode and a text Result.
    /// </summary>
    public static void createAP_DonarScreening()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("code char(10) primary key not null");
        columns.Add("TestCode char(10) null");
        columns.Add("DonationCode char(10) null");
        columns.Add("Result varchar(100) null");
        columns.Add("DoneBy varchar(100) null");
        columns.Add("Date datetime null");
        Common.changeTableACCESS(columns, "Ap_DonarScreening", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Each stock row carries a CollectionDate, an IDate, an ExpiryDate and a CompDate alongside
    /// Qty, plus a two-character TC column.
    /// </summary>
    public static void createAP_CompStock()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("unitNo char(10) null");
        columns.Add("CompName varchar(50) null");
        columns.Add("BLGroup varchar(100) null");
        columns.Add("CollectionDate datetime null");
        columns.Add("IDate datetime null");
        columns.Add("ExpiryDate datetime null");
        columns.Add("Qty float null");
        columns.Add("CompDate datetime null");
        columns.Add("TC char(2) null");
        Common.changeTableACCESS(columns, "Ap_CompStock", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Each row holds a stockcode and a compcode next to the component name, dates, Qty and an RI
    /// column declared with the type name "integer".
    /// </summary>
    public static void createAP_CompStockTR()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("stockcode char(10) null");
        columns.Add("compcode char(10) null");
        columns.Add("CompName varchar(50) null");
        columns.Add("IDate datetime null");
        columns.Add("ExpiryDate datetime null");
        columns.Add("Qty float null");
        columns.Add("RI integer null");
        Common.changeTableACCESS(columns, "Ap_CompStockTR", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// The only helper that passes a single column, BLGROUP, and the only one whose target,
    /// PATIENT, lacks the AP_ prefix.
    /// </summary>
    public static void createTableinAP()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("BLGROUP varchar(100) null");
        Common.changeTableACCESS(columns, "PATIENT", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// EncodeDate, here and in both cross-match tables below, has no null rule in its definition,
    /// unlike the columns around it.
    /// </summary>
    public static void createAP_BloodRequest()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("PatNo char(10) null");
        columns.Add("RequestDate datetime null");
        columns.Add("DonarNo char(10) null");
        columns.Add("RequireDate datetime null");
        columns.Add("RequireComponent varchar(100) null");
        columns.Add("ReqQty float null");
        columns.Add("QtyinUnit float null");
        columns.Add("EncodeBy varchar(100) null");
        columns.Add("EncodeDate datetime");
        columns.Add("ChangeBy varchar(100) null");
        columns.Add("ChangeDate datetime null");
        Common.changeTableACCESS(columns, "Ap_BloodRequest", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Each row holds a ReqNo, the UnitNo matched, the blood group, the component, the quantities
    /// and an int isAccept column.
    /// </summary>
    public static void createAP_CrossMatch()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("ReqNo char(10) null");
        columns.Add("MatchDate datetime null");
        columns.Add("MatchBy varchar(100) null");
        columns.Add("UnitNo char(10) null");
        columns.Add("BLGroup varchar(100) null");
        columns.Add("RequireComponent varchar(100) null");
        columns.Add("ReqQty float null");
        columns.Add("QtyinUnit float null");
        columns.Add("isAccept int null");
        columns.Add("EncodeBy varchar(100) null");
        columns.Add("EncodeDate datetime");
        columns.Add("ChangeBy varchar(100) null");
        columns.Add("ChangeDate datetime null");
        Common.changeTableACCESS(columns, "AP_CrossMatch", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Each row holds a MatchCode and a TestCode, an int Compatible column and free-text
    /// TestDetails.
    /// </summary>
    public static void createAP_CrossMatchTr()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("MatchCode char(10) null");
        columns.Add("TestCode char(10) null");
        columns.Add("StockUnit varchar(50) null");
        columns.Add("Compatible int null");
        columns.Add("TestDetails varchar(100) null");
        Common.changeTableACCESS(columns, "AP_CrossMatchTr", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// AcceptQty is declared char(20) while RejectQty is varchar(100), so both hold text rather
    /// than numbers.
    /// </summary>
    public static void createAP_CrossMatchTest()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("TestName varchar(100) null");
        columns.Add("AcceptQty char(20) null");
        columns.Add("RejectQty varchar(100) null");
        columns.Add("EncodeBy varchar(100) null");
        columns.Add("EncodeDate datetime");
        columns.Add("ChangeBy varchar(100) null");
        columns.Add("ChangeDate datetime null");
        Common.changeTableACCESS(columns, "AP_CrossMatchTest", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Each row ties a RequestNo, CrossNo and DonationNo to the issue date, the unit count and the
    /// quantity issued.
    /// </summary>
    public static void createAP_IssueBlood()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList columns = new ArrayList();
        columns.Add("Code char(10) primary key");
        columns.Add("RequestNo char(10) null");
        columns.Add("CrossNo char(10) null");
        columns.Add("DonationNo char(10) null");
        columns.Add("IssueDate datetime null");
        columns.Add("issueUnit int null");
        columns.Add("IssueQty float null");
        Common.changeTableACCESS(columns, "AP_IssueBlood", SQLconn);
        SQLconn.Close();
    }
    /// <summary>
    /// Inserts only when the lookup succeeded and found no row with code WHOLEBLOOD. A null table
    /// from the lookup skips the insert entirely.
    /// </summary>
    public static void createDefaultBloodComp()
    {
        DataTable dt = TableOperation.getTable("AP_BloodCompMast", "code='WHOLEBLOOD'", "code", "");
        if (dt!=null)
        {
            if (dt.Rows.Count == 0)
            {
                DbConnection SQLconn = Common.GetConnection("conn");
                ColumnDataCollection Record = new ColumnDataCollection();
                try
                {
                    Record.Add("Code", "WHOLEBLOOD");
                    Record.Add("name", "Whole Blood");
                    Record.Add("Defaultqty", 0);
                    Record.Add("notinuse", 0);
                    Record.Add("expirydays", 0);
                    // Outside a web request HttpContext.Current is null, so this access throws and
                    // the empty catch below skips the insert.
                    Record.Add("createby", Common.MyCStr(HttpContext.Current.Session["user"]));
                    Record.Add("createdate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
                    // Any exception here is swallowed, so login carries on. The row then stays
                    // missing, and the next run of the sequence tries again.
                    Common.UpdateTable("AP_BloodCompMast", Record, PridalinUpdateTableType.Insert, "", SQLconn);
                }
                catch (Exception)
                { 
                }
                finally
                {
                    if (SQLconn != null)
                    {
                        SQLconn.Close();
                    }
                    SQLconn.Dispose();
                }
            }
        }        
    }
}

}
