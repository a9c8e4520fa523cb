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
    public clsCreateTables()
    {
    }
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
    private static void createAp_quesGroup()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terastypar1 = new ArrayList();
        terastypar1 = new ArrayList();
        terastypar1.Add("GroupCode char(10) primary key");
        terastypar1.Add("Name varchar(100) null");
        terastypar1.Add("IsDonate int null");
        Common.changeTableACCESS(terastypar1, "Ap_quesGroup", SQLconn);
        SQLconn.Close();
    }
    private static void createAp_quesResponse()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terastypar1 = new ArrayList();
        terastypar1 = new ArrayList();
        terastypar1.Add("QuesCode char(10) null");
        terastypar1.Add("DonarCode char(11)null");
        terastypar1.Add("Response int null");
        terastypar1.Add("isAccepted int null");
        terastypar1.Add("Date datetime null");
        Common.changeTableACCESS(terastypar1, "Ap_quesResponse", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_BloodGroupMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terastypar1 = new ArrayList();
        terastypar1 = new ArrayList();
        terastypar1.Add("Code char(10) primary key");
        terastypar1.Add("Name varchar(100) null");
        terastypar1.Add("RhType varchar(50) null");
        terastypar1.Add("NotInUse int null");
        terastypar1.Add("CreateBy varchar(100) null");
        terastypar1.Add("CreateDate datetime null");
        terastypar1.Add("ModUser varchar(100) null");
        terastypar1.Add("ModDate datetime null");
        Common.changeTableACCESS(terastypar1, "AP_BloodGroupMast", SQLconn);
        SQLconn.Close();
    }

    public static void createAp_DonarTypMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terastypar1 = new ArrayList();
        terastypar1 = new ArrayList();
        terastypar1.Add("Code char(10) primary key");
        terastypar1.Add("Name varchar(100) null");
        terastypar1.Add("NotInUse int null");
        terastypar1.Add("CreateBy varchar(100) null");
        terastypar1.Add("CreateDate datetime null");
        terastypar1.Add("ModUser varchar(100) null");
        terastypar1.Add("ModDate datetime null");
        Common.changeTableACCESS(terastypar1, "AP_DonarTypMast", SQLconn);
        SQLconn.Close();
    }

    public static void createAp_QuesMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terastypar1 = new ArrayList();
        terastypar1 = new ArrayList();
        terastypar1.Add("Code char(10) primary key");
        terastypar1.Add("Question varchar(255) null");
        terastypar1.Add("NotInUse int null");
        terastypar1.Add("CreateBy varchar(100) null");
        terastypar1.Add("CreateDate datetime null");
        terastypar1.Add("ModUser varchar(100) null");
        terastypar1.Add("ModDate datetime null");
        terastypar1.Add("GrpCode char(10) null");
        terastypar1.Add("quescheck int null");


        Common.changeTableACCESS(terastypar1, "AP_QuesMast", SQLconn);
        SQLconn.Close();
    }

    public static void createAP_BloodCompMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terastypar1 = new ArrayList();
        terastypar1 = new ArrayList();
        terastypar1.Add("Code char(10) primary key");
        terastypar1.Add("Name varchar(100) null");
        terastypar1.Add("DefaultQty int null");
        terastypar1.Add("NotInUse int null");
        terastypar1.Add("ExpiryDays int null");
        terastypar1.Add("CreateBy varchar(100) null");
        terastypar1.Add("CreateDate datetime null");
        terastypar1.Add("ModUser varchar(100) null");
        terastypar1.Add("ModDate datetime null");
        Common.changeTableACCESS(terastypar1, "AP_BloodCompMast", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_BloodTestMast()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("Name varchar(100) null");
        terasTypar1.Add("AcceptedValue varchar(50) null");
        terasTypar1.Add("RejectedValue varchar(50) null");
        terasTypar1.Add("CreateBy varchar(100) null");
        terasTypar1.Add("CreateDate datetime null");
        terasTypar1.Add("ModUser varchar(100) null");
        terasTypar1.Add("ModDate datetime null");
       Common.changeTableACCESS(terasTypar1, "AP_BloodTestMast", SQLconn);
       SQLconn.Close();

    }
    public static void createAP_DonarInfo()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("Name varchar(100) null");
        terasTypar1.Add("Guardian varchar(100) null");
        terasTypar1.Add("Type varchar(100) null");
        terasTypar1.Add("DOB datetime null");
        terasTypar1.Add("Age int null");
        terasTypar1.Add("Sex char(10) null");
        terasTypar1.Add("Height float null");
        terasTypar1.Add("Weight float null");
        terasTypar1.Add("BloodGroup char(30) null");
        terasTypar1.Add("Email varchar(100) null");
        terasTypar1.Add("MobileNo char(20) null");
        terasTypar1.Add("ContactNoInEmgcy char(20) null");
        terasTypar1.Add("LAdd1 varchar(200) null");
        terasTypar1.Add("LAdd2 varchar(200) null");
        terasTypar1.Add("Lcity varchar(100) null");
        terasTypar1.Add("Lstate varchar(100) null");
        terasTypar1.Add("Lcountry varchar(100) null");
        terasTypar1.Add("LpinCode char(10) null");
        terasTypar1.Add("LPhoneRes char(20) null");
        terasTypar1.Add("LPhoneOff char(20) null");
        terasTypar1.Add("PAdd1 varchar(200) null");
        terasTypar1.Add("PAdd2 varchar(200) null");
        terasTypar1.Add("Pcity varchar(100) null");
        terasTypar1.Add("Pstate varchar(100) null");
        terasTypar1.Add("Pcountry varchar(100) null");
        terasTypar1.Add("PpinCode char(10) null");
        terasTypar1.Add("PPhoneRes char(20) null");
        terasTypar1.Add("PPhoneOff char(20) null");
        
        Common.changeTableACCESS(terasTypar1, "AP_DonarInfo", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_DonationDetails()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) null");
        terasTypar1.Add("DonarCode char(10) null");
        terasTypar1.Add("DonationDate datetime null");
        terasTypar1.Add("Pulse int null");
        terasTypar1.Add("Temperature float null");
        terasTypar1.Add("Weight float null");
        terasTypar1.Add("Height float null");
        terasTypar1.Add("BloodPressure float null");
        terasTypar1.Add("UnitNo char(10) null");
        terasTypar1.Add("isAccepted int null");
        terasTypar1.Add("RQty float null");
        terasTypar1.Add("OtherChemQty float null");
        terasTypar1.Add("RejectionReason memo null");
        terasTypar1.Add("LabRemarks memo null");
        terasTypar1.Add("HospitalName varchar(200) null");
        terasTypar1.Add("HospitalNo int null");
        terasTypar1.Add("CreateUser varchar(100) null");
        terasTypar1.Add("CreateDate datetime null");
        terasTypar1.Add("ModUser varchar(100) null");
        terasTypar1.Add("ModDate datetime null");
        Common.changeTableACCESS(terasTypar1, "Ap_DonationDetails", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_DonarScreening()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("code char(10) primary key not null");
        terasTypar1.Add("TestCode char(10) null");
        terasTypar1.Add("DonationCode char(10) null");
        terasTypar1.Add("Result varchar(100) null");
        terasTypar1.Add("DoneBy varchar(100) null");
        terasTypar1.Add("Date datetime null");
        Common.changeTableACCESS(terasTypar1, "Ap_DonarScreening", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_CompStock()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("unitNo char(10) null");
        terasTypar1.Add("CompName varchar(50) null");
        terasTypar1.Add("BLGroup varchar(100) null");
        terasTypar1.Add("CollectionDate datetime null");
        terasTypar1.Add("IDate datetime null");
        terasTypar1.Add("ExpiryDate datetime null");
        terasTypar1.Add("Qty float null");
        terasTypar1.Add("CompDate datetime null");
        terasTypar1.Add("TC char(2) null");
        Common.changeTableACCESS(terasTypar1, "Ap_CompStock", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_CompStockTR()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("stockcode char(10) null");
        terasTypar1.Add("compcode char(10) null");
        terasTypar1.Add("CompName varchar(50) null");
        terasTypar1.Add("IDate datetime null");
        terasTypar1.Add("ExpiryDate datetime null");
        terasTypar1.Add("Qty float null");
        terasTypar1.Add("RI integer null");
        Common.changeTableACCESS(terasTypar1, "Ap_CompStockTR", SQLconn);
        SQLconn.Close();
    }
    public static void createTableinAP()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("BLGROUP varchar(100) null");
        Common.changeTableACCESS(terasTypar1, "PATIENT", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_BloodRequest()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("PatNo char(10) null");
        terasTypar1.Add("RequestDate datetime null");
        terasTypar1.Add("DonarNo char(10) null");
        terasTypar1.Add("RequireDate datetime null");
        terasTypar1.Add("RequireComponent varchar(100) null");
        terasTypar1.Add("ReqQty float null");
        terasTypar1.Add("QtyinUnit float null");
        terasTypar1.Add("EncodeBy varchar(100) null");
        terasTypar1.Add("EncodeDate datetime");
        terasTypar1.Add("ChangeBy varchar(100) null");
        terasTypar1.Add("ChangeDate datetime null");
        Common.changeTableACCESS(terasTypar1, "Ap_BloodRequest", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_CrossMatch()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("ReqNo char(10) null");
        terasTypar1.Add("MatchDate datetime null");
        terasTypar1.Add("MatchBy varchar(100) null");
        terasTypar1.Add("UnitNo char(10) null");
        terasTypar1.Add("BLGroup varchar(100) null");
        terasTypar1.Add("RequireComponent varchar(100) null");
        terasTypar1.Add("ReqQty float null");
        terasTypar1.Add("QtyinUnit float null");
        terasTypar1.Add("isAccept int null");
        terasTypar1.Add("EncodeBy varchar(100) null");
        terasTypar1.Add("EncodeDate datetime");
        terasTypar1.Add("ChangeBy varchar(100) null");
        terasTypar1.Add("ChangeDate datetime null");
        Common.changeTableACCESS(terasTypar1, "AP_CrossMatch", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_CrossMatchTr()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("MatchCode char(10) null");
        terasTypar1.Add("TestCode char(10) null");
        terasTypar1.Add("StockUnit varchar(50) null");
        terasTypar1.Add("Compatible int null");
        terasTypar1.Add("TestDetails varchar(100) null");
        Common.changeTableACCESS(terasTypar1, "AP_CrossMatchTr", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_CrossMatchTest()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("TestName varchar(100) null");
        terasTypar1.Add("AcceptQty char(20) null");
        terasTypar1.Add("RejectQty varchar(100) null");
        terasTypar1.Add("EncodeBy varchar(100) null");
        terasTypar1.Add("EncodeDate datetime");
        terasTypar1.Add("ChangeBy varchar(100) null");
        terasTypar1.Add("ChangeDate datetime null");
        Common.changeTableACCESS(terasTypar1, "AP_CrossMatchTest", SQLconn);
        SQLconn.Close();
    }
    public static void createAP_IssueBlood()
    {
        DbConnection SQLconn = Common.GetConnection("conn");
        ArrayList terasTypar1 = new ArrayList();
        terasTypar1 = new ArrayList();
        terasTypar1.Add("Code char(10) primary key");
        terasTypar1.Add("RequestNo char(10) null");
        terasTypar1.Add("CrossNo char(10) null");
        terasTypar1.Add("DonationNo char(10) null");
        terasTypar1.Add("IssueDate datetime null");
        terasTypar1.Add("issueUnit int null");
        terasTypar1.Add("IssueQty float null");
        Common.changeTableACCESS(terasTypar1, "AP_IssueBlood", SQLconn);
        SQLconn.Close();
    }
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
                    string d = "WHOLEBLOOD";
                    Record.Add("Code", d);
                    Record.Add("name", "Whole Blood");
                    Record.Add("Defaultqty", 0);
                    Record.Add("notinuse", 0);
                    Record.Add("expirydays", 0);
                    Record.Add("createby", Common.MyCStr(HttpContext.Current.Session["user"]));
                    Record.Add("createdate", Common.MyCDate(DateTime.Now, "dd/MMM/yyyy"));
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
