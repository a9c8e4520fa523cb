/*
 * Holds the table names that the blood bank module and its other callers use, as public const
 * strings on one class with no state and no methods. A caller writes clsTableName.AP_IssueBlood
 * instead of a literal, so a misspelt member name fails at compile time. Each value spells its own
 * field name exactly, case included. Because the members are const, C# treats them as static and
 * copies each value into every calling assembly when that assembly is built, so a changed value
 * only takes effect in code rebuilt against this class. Below the first few blood bank names, the
 * names run in alphabetical order, and many come in families that repeat one stem with a numeric
 * suffix or a Doc, Hist or trihist fragment.
 */
using System;
using System.Web;
using System.Web.Script.Serialization;

namespace BloodBank
{
    /// <summary>
    /// Includes Enum, Constant, Properties or Methods which are to be shared across the DataAccessTools.
    /// </summary>
    public class clsTableName
    {
        // Table Name declaration started

        public const string Ap_quesGroup = "Ap_quesGroup";
        /// <summary>
        /// Ap_quesGroup and Ap_quesResponse share the lower-case ques stem, while AP_QuesMast below
        /// spells it Ques. C# compares strings by ordinal value by default in == and in
        /// string-keyed dictionaries, so any code that compares a table name as text must use the
        /// exact case stored here; a name retyped with different case is a different string.
        /// </summary>
        public const string Ap_quesResponse = "Ap_quesResponse";

        //********                                                 @Table Name Start            ******************//

        /// <summary>
        /// Used for [Blood Bank]  Enter the Question Group (Present Checklist)
        /// </summary>
        public const string AP_QuesMast = "AP_QuesMast";

        /// <summary>
        /// Used for Issuing Blodd Function
        /// </summary>
        public const string AP_IssueBlood = "AP_IssueBlood";

        /// <summary>
        ///  Used To Add Donar Type
        /// </summary>
        public const string AP_DonarTypMast = "AP_DonarTypMast";

        /// <summary>
        /// Used for Cross Match Advnace Master
        /// </summary>
        public const string AP_CrossMatch = "AP_CrossMatch";

        /// <summary>
        /// Used for Add Barcode based on selection Cross Match Advance Master Main Grid
        /// </summary>
        public const string AP_CrossMatchTr = "AP_CrossMatchTr";

        /// <summary>
        /// Used for Add Test
        /// </summary>
        public const string AP_CrossMatchTest = "AP_CrossMatchTest";


        /// <summary>
        /// From here down to WebReportSettings the names run in alphabetical order that ignores
        /// case and ranks an underscore ahead of letters and digits. For example, AP_Symptoms_Bills
        /// comes before AP_SymptomsMAST, and ERP_Accounts_Doc_0001 comes before ERP_Accounts0001. A
        /// new name placed by that rule lands beside any existing spelling of the same stem, which
        /// shows at once whether the table is already listed under other casing.
        /// </summary>
        public const string ap_AccessBillingopdType_User = "ap_AccessBillingopdType_User";
        /// <summary>
        /// This name differs from the one above only by the missing Billing fragment. After the
        /// shared ap_Access stem the next letter is B in one and o in the other, and B sorts first.
        /// The two are separate values, so choosing one over the other changes which table a call
        /// names.
        /// </summary>
        public const string ap_AccessopdType_User = "ap_AccessopdType_User";

        /// <summary>
        /// AP_AllowedUserToChange begins with upper-case AP_ while the two names above begin with
        /// ap_. Because sorting ignores case, the three still sit together, and the l of Allowed
        /// after the shared A places this one after both Access names.
        /// </summary>
        public const string AP_AllowedUserToChange = "AP_AllowedUserToChange";


        /// <summary>
        /// Every member is a compile-time constant, so these names can serve as case labels in a
        /// switch over a table name and as attribute arguments, which a static readonly field could
        /// not. AP_Ambulance_Status comes before AP_Ambulance_Trip because S sorts ahead of T after
        /// the shared stem.
        /// </summary>
        public const string AP_Ambulance_Status = "AP_Ambulance_Status";
        public const string AP_Ambulance_Trip = "AP_Ambulance_Trip";


        /// <summary>
        /// this table will store request of cancellation
        /// </summary>
        public const string Ap_approval_request = "Ap_approval_request";

        /// <summary>
        /// Each value is only a literal. Nothing in this class checks that a table with that name
        /// exists, so a name that does not match the database still compiles wherever it is used,
        /// and the mismatch only shows when a query runs.
        /// </summary>
        public const string AP_Area = "AP_Area";
        /// <summary>
        /// AP_Bill_IPD and AP_Bill_Token share the AP_Bill_ stem. They are separate values from the
        /// upper-case APBILLTYPE, from ERP_BillTypeMaster and from the bills family further down,
        /// and each call site picks one exact string.
        /// </summary>
        public const string AP_Bill_IPD = "AP_Bill_IPD";
        public const string AP_Bill_Token = "AP_Bill_Token";
        /// <summary>
        /// The three AP_Blood names sit here in alphabetical place, not beside the blood bank names
        /// at the top of the class. They sort by the letter after AP_Blood: C, then G, then T.
        /// </summary>
        public const string AP_BloodCompMast = "AP_BloodCompMast";
        public const string AP_BloodGroupMast = "AP_BloodGroupMast";
        public const string AP_BloodTestMast = "AP_BloodTestMast";
        /// <summary>
        /// Ap_Broughtdead_Registration mixes upper and lower case after its stem, and the value
        /// keeps that exact mix. A lookup that lower-cases its input before an ordinal comparison
        /// would not equal it.
        /// </summary>
        public const string Ap_Broughtdead_Registration = "Ap_Broughtdead_Registration";

        /// <summary>
        /// ap_Cancellation_approval, Ap_Cancellation_Dept_Group, ap_Request_Cancellation and
        /// Ap_approval_request are four separate values with differing case in their prefixes.
        /// Ordering ignores that case, which is why ap_Cancellation_approval sits between
        /// Ap_Broughtdead_Registration and Ap_Cancellation_Dept_Group: after Cancellation_, the a
        /// of approval ranks ahead of the D of Dept.
        /// </summary>
        public const string ap_Cancellation_approval = "ap_Cancellation_approval";
        public const string Ap_Cancellation_Dept_Group = "Ap_Cancellation_Dept_Group";
        /// <summary>
        /// Ap_change_Age, Ap_Change_ReferralType and Ap_Change_Source differ in the case of the c
        /// after Ap_. They still sort together because the order ignores case, and within the group
        /// they follow the first letter after the second underscore: A, R, S.
        /// </summary>
        public const string Ap_change_Age = "Ap_change_Age";
        public const string Ap_Change_ReferralType = "Ap_Change_ReferralType";
        public const string Ap_Change_Source = "Ap_Change_Source";
        /// <summary>
        /// Ap_Closedate_DailyCollection is placed by its letters alone, so it sits far from DailyTr
        /// and DayCloseTab. Position in this class follows spelling only and says nothing about
        /// which pages read the table.
        /// </summary>
        public const string Ap_Closedate_DailyCollection = "Ap_Closedate_DailyCollection";
        /// <summary>
        /// AP_company is one of several company names here, beside company, CompanyMast,
        /// ERP_Store_CompanyMaster, ERP_Company_Counter and ERP_CompanyCounters. They are all
        /// separate values, and none of them refers to another.
        /// </summary>
        public const string AP_company = "AP_company";
        public const string Ap_Complaint_Mast = "Ap_Complaint_Mast";
        /// <summary>
        /// Ap_CompStock and Ap_CompStockTR are a base name plus TR pair. Across the class the same
        /// trailing fragment appears as TR, Tr and tr, for example AP_Cons_PayMastTr and
        /// Ap_Currencytr, so the suffix must be copied exactly from the constant rather than typed
        /// from memory.
        /// </summary>
        public const string Ap_CompStock = "Ap_CompStock";
        public const string Ap_CompStockTR = "Ap_CompStockTR";
        /// <summary>
        /// Ap_cons_Formula here and Ap_Define_Cons_Formula further down both contain Cons_Formula,
        /// but they differ in the case of cons and in the Define_ prefix. The D of Define places
        /// the second one among the D names, away from this one.
        /// </summary>
        public const string Ap_cons_Formula = "Ap_cons_Formula";
        public const string Ap_Cons_Leave_status = "Ap_Cons_Leave_status";
        /// <summary>
        /// AP_Cons_PayMast and AP_Cons_PayMastTr differ only by the Tr tail. The shorter name sorts
        /// first, as it does for every base name followed by a longer form in this block.
        /// </summary>
        public const string AP_Cons_PayMast = "AP_Cons_PayMast";
        public const string AP_Cons_PayMastTr = "AP_Cons_PayMastTr";
        /// <summary>
        /// Ap_Consolidatebills comes after AP_Cons_PayMastTr because, right after Cons, the
        /// underscore of Cons_ ranks ahead of the o of Conso. That is the same rule that keeps all
        /// Cons_ names together ahead of the longer Cons words.
        /// </summary>
        public const string Ap_Consolidatebills = "Ap_Consolidatebills";
        /// <summary>
        /// AP_ConsShareMast and AP_ConsShareTR form a pair. consshare and consshareunit further
        /// down are separate lower-case values, and Ap_service_share and Ap_dept_share are also
        /// unrelated to this pair by anything this class records.
        /// </summary>
        public const string AP_ConsShareMast = "AP_ConsShareMast";
        public const string AP_ConsShareTR = "AP_ConsShareTR";
        /// <summary>
        /// Ap_Consultant_Leave_status and Ap_Cons_Leave_status share the _Leave_status tail but are
        /// separate values. The u of Consultant places this one after the Cons_ and ConsShare
        /// names.
        /// </summary>
        public const string Ap_Consultant_Leave_status = "Ap_Consultant_Leave_status";
        /// <summary>
        /// AP_COUNTERTRANSACTION is upper case after its stem. COUNTER, COUNTERDETAIL,
        /// CounterYearWise, cCOUNTER, ERP_CCounter and AP_LabCounter each carry their own casing
        /// and are separate values, so code that picks a counter table must name the one it means.
        /// </summary>
        public const string AP_COUNTERTRANSACTION = "AP_COUNTERTRANSACTION";
        /// <summary>
        /// AP_CreditLimit is a separate value from ApCrLimit and ApCrLimitHis further down. Those
        /// two have no underscore after Ap, so they sort among the ApC names.
        /// </summary>
        public const string AP_CreditLimit = "AP_CreditLimit";
        /// <summary>
        /// Ap_CurrencyMast and Ap_Currencytr form a pair with a lower-case tr. ERP_Currency_Mast
        /// further down has an underscore before Mast and is a separate value.
        /// </summary>
        public const string Ap_CurrencyMast = "Ap_CurrencyMast";
        public const string Ap_Currencytr = "Ap_Currencytr";
        /// <summary>
        /// AP_DEDUCTTYPE is upper case after AP_. It still sorts between Ap_Currencytr and
        /// Ap_Define_Cons_Formula because the order ignores case: after AP_ the letters are Cu, De
        /// and De-f, and c in deduct ranks before f in define.
        /// </summary>
        public const string AP_DEDUCTTYPE = "AP_DEDUCTTYPE";
        public const string Ap_Define_Cons_Formula = "Ap_Define_Cons_Formula";
        /// <summary>
        /// Ap_dept_share sorts ahead of Ap_Detail_ConsCut because, after Ap_De, p ranks before t.
        /// The lower-case dept here and Dept, department and ERP_Store_DepartmentMaster elsewhere
        /// are all separate values.
        /// </summary>
        public const string Ap_dept_share = "Ap_dept_share";
        public const string Ap_Detail_ConsCut = "Ap_Detail_ConsCut";
        /// <summary>
        /// Ap_Diagnosis_Mast, Ap_OPD_Diagnosis and Ap_splwise_Diagnosis all contain Diagnosis but
        /// sit in three places, because each is placed by its first differing letter after Ap_.
        /// </summary>
        public const string Ap_Diagnosis_Mast = "Ap_Diagnosis_Mast";
        public const string AP_DigtSign = "AP_DigtSign";
        /// <summary>
        /// AP_DonarInfo here, AP_DonarTypMast near the top and Ap_DonarScreening below use AP_ and
        /// Ap_ for the same Donar stem. Since the values differ in case, each must be used exactly
        /// as declared.
        /// </summary>
        public const string AP_DonarInfo = "AP_DonarInfo";

        /// <summary>
        /// Used for [Blood Bank] Get Donar Information on Doner Set
        /// </summary>
        public const string Ap_DonarScreening = "Ap_DonarScreening";

        /// <summary>
        /// Used for [Blood Bank]  Entry Blood Donar Detail
        /// </summary>
        public const string Ap_DonationDetails = "Ap_DonationDetails";

        /// <summary>
        /// AP_EMERGENCYRATE is upper case after AP_, while ap_panelEmergencyletter further down
        /// spells Emergency in mixed case. They are separate values placed by their first letters
        /// after the prefix.
        /// </summary>
        public const string AP_EMERGENCYRATE = "AP_EMERGENCYRATE";
        /// <summary>
        /// ap_Event_Info and Ap_Examination_Mast sort by the letter after Ap_E: v in Event ranks
        /// after m in EMERGENCYRATE and before x in Examination.
        /// </summary>
        public const string ap_Event_Info = "ap_Event_Info";
        public const string Ap_Examination_Mast = "Ap_Examination_Mast";
        /// <summary>
        /// AP_GroupWiseMenu is separate from groupmenucon, GROUPPERM, AP_Menuitem and the other
        /// menu names. Nothing here ties a group name to a menu name, so each table is reached only
        /// by its own constant.
        /// </summary>
        public const string AP_GroupWiseMenu = "AP_GroupWiseMenu";
        /// <summary>
        /// AP_HOSPUNITMAST is one of several unit names, beside Ap_User_Unittr, UnitMast,
        /// ERP_Store_UnitMaster and ERP_Store_UnitTr. They differ in stem, separator and case, and
        /// are not interchangeable.
        /// </summary>
        public const string AP_HOSPUNITMAST = "AP_HOSPUNITMAST";
        /// <summary>
        /// AP_LabCounter carries the AP_ prefix, while the lab family further down begins LAB_,
        /// Lab, lab or LAB with no AP. It therefore sorts among the AP_L names rather than with
        /// them.
        /// </summary>
        public const string AP_LabCounter = "AP_LabCounter";

        ///<summary>
        ///Table to get lastest version
        ///</summary>
        public const string AP_LAST_VERSION = "AP_LAST_VERSION";
        /// <summary>
        /// AP_LinkPaymentTrans contains PaymentTrans, which is also a separate constant further
        /// down. The AP_Link prefix places this one here, after AP_LAST_VERSION, because i in Link
        /// ranks after a in LAST.
        /// </summary>
        public const string AP_LinkPaymentTrans = "AP_LinkPaymentTrans";
        /// <summary>
        /// AP_LINKTORAW and APMRD_LINKTORAW share the LINKTORAW tail but differ in prefix. They are
        /// two separate values.
        /// </summary>
        public const string AP_LINKTORAW = "AP_LINKTORAW";
        /// <summary>
        /// Ap_Manual_ReferbyCuts sorts ahead of Ap_ManualService_ReferbyCuts because the underscore
        /// after Manual ranks ahead of the S of Service. Both end in ReferbyCuts, which differs in
        /// case and form from refbycut and refbycutgroup further down.
        /// </summary>
        public const string Ap_Manual_ReferbyCuts = "Ap_Manual_ReferbyCuts";
        public const string Ap_ManualService_ReferbyCuts = "Ap_ManualService_ReferbyCuts";
        /// <summary>
        /// AP_MarkPayableShare follows the Manual names because r in Mark ranks after n in Manual.
        /// It is unrelated by spelling to the Mark fragments in ERP_MarkBatchHistry and
        /// ERP_MarkVoucherUnapprove.
        /// </summary>
        public const string AP_MarkPayableShare = "AP_MarkPayableShare";

        /// <summary>
        /// Ap_MedicineReturn_req and Ap_MedicineReturn_req_tr form a pair in which _tr follows the
        /// whole base name, including its _req tail. ERP_AP_Medicine_REQ and ERP_AP_Medicine_TR use
        /// upper-case REQ and TR with a different prefix, and are separate values.
        /// </summary>
        public const string Ap_MedicineReturn_req = "Ap_MedicineReturn_req";
        public const string Ap_MedicineReturn_req_tr = "Ap_MedicineReturn_req_tr";

        /// <summary>
        /// AP_MedicineTrCons comes after both MedicineReturn names because, after Medicine, T ranks
        /// after R. The Tr in its middle is part of the stem, not a trailing pair suffix.
        /// </summary>
        public const string AP_MedicineTrCons = "AP_MedicineTrCons";
        /// <summary>
        /// AP_Menuitem, Menuitem, StoreMenuItem and TARGETMenuitem are four separate values.
        /// StoreMenuItem alone spells Item with a capital I, so a comparison that keeps case will
        /// not match it against the others.
        /// </summary>
        public const string AP_Menuitem = "AP_Menuitem";
        /// <summary>
        /// AP_MessageString, apmsg, ERP_Msg and MessageAdditionalContact each name a different
        /// table. The two Msg-style names sit far apart because one sorts under APM and the other
        /// under ERP_.
        /// </summary>
        public const string AP_MessageString = "AP_MessageString";


        /// <summary>
        /// ap_multiservice and ap_multiservicebilltr form a lower-case pair. The longer name sorts
        /// second because it extends the shorter one, the same rule seen in bills and billseries.
        /// </summary>
        public const string ap_multiservice = "ap_multiservice";
        public const string ap_multiservicebilltr = "ap_multiservicebilltr";

        /// <summary>
        /// AP_NotAllow_Version and the summarized AP_LAST_VERSION above both contain Version, in
        /// different case. ERP_LockedVersion, ERP_LastExcutedVer and VERTAB further down are
        /// separate values.
        /// </summary>
        public const string AP_NotAllow_Version = "AP_NotAllow_Version";
        /// <summary>
        /// The five OPD names spell that stem as OPD, opd and Opd. Ordering ignores that case, so
        /// they run by the next differing letter: Diagnosis, investigation, MTP_Detail, Treatment,
        /// VisitRecord. Each must still be written with its own case wherever names are compared as
        /// strings.
        /// </summary>
        public const string Ap_OPD_Diagnosis = "Ap_OPD_Diagnosis";
        public const string Ap_opd_investigation = "Ap_opd_investigation";
        public const string AP_OPD_MTP_Detail = "AP_OPD_MTP_Detail";
        public const string Ap_Opd_Treatment = "Ap_Opd_Treatment";
        public const string Ap_Opd_VisitRecord = "Ap_Opd_VisitRecord";

        /// <summary>
        /// Used for Outsourcing Master Table
        /// </summary>
        public const string AP_OutsourceMast = "AP_OutsourceMast";
        /// <summary>
        /// AP_OutsourceRate follows AP_OutsourceMast above, since R ranks after M. OUTSOurceMast
        /// further down differs from AP_OutsourceMast both in prefix and in the case of its first
        /// letters.
        /// </summary>
        public const string AP_OutsourceRate = "AP_OutsourceRate";
        /// <summary>
        /// AP_PackFormula_Mast sorts ahead of AP_PackFormulatr because the underscore after Formula
        /// ranks ahead of the t of tr. The pair uses _Mast and tr, a different tail pattern from
        /// PACKMAST and packtr further down.
        /// </summary>
        public const string AP_PackFormula_Mast = "AP_PackFormula_Mast";
        public const string AP_PackFormulatr = "AP_PackFormulatr";
        /// <summary>
        /// The panel names here mix the prefixes Ap_panel_, AP_Panel, AP_panel and ap_panel, yet
        /// sort as one run because case is ignored. Ap_panel_ConsultantVisit comes first because
        /// its underscore ranks ahead of every letter, and AP_PanelBillSett comes next because B
        /// ranks ahead of the E of AP_panelEffdiscount.
        /// </summary>
        public const string Ap_panel_ConsultantVisit = "Ap_panel_ConsultantVisit";
        public const string AP_PanelBillSett = "AP_PanelBillSett";
        public const string AP_panelEffdiscount = "AP_panelEffdiscount";
        /// <summary>
        /// ap_paneleffpaneldept follows AP_panelEffdiscount because, after paneleff, p ranks after
        /// d. The two share a stem only when case is ignored.
        /// </summary>
        public const string ap_paneleffpaneldept = "ap_paneleffpaneldept";
        public const string ap_panelEmergencyletter = "ap_panelEmergencyletter";
        /// <summary>
        /// AP_panelMedicinemast and AP_panelMedicineRate differ by their last word and by the case
        /// of their first letters, mast and Rate. They sort m before r.
        /// </summary>
        public const string AP_panelMedicinemast = "AP_panelMedicinemast";
        public const string AP_panelMedicineRate = "AP_panelMedicineRate";
        /// <summary>
        /// AP_panelreceiptSetting sorts ahead of AP_panelrecept because, after panelrece, i ranks
        /// ahead of p. Despite sharing most of their letters, the two values are unrelated by
        /// anything recorded here.
        /// </summary>
        public const string AP_panelreceiptSetting = "AP_panelreceiptSetting";
        public const string AP_panelrecept = "AP_panelrecept";
        public const string ap_panelReferNo = "ap_panelReferNo";
        /// <summary>
        /// AP_PanelServicePER and AP_PanelServiceRate differ only after PanelService, where P ranks
        /// ahead of R. PanelServRate further down is a separate, shorter value.
        /// </summary>
        public const string AP_PanelServicePER = "AP_PanelServicePER";
        public const string AP_PanelServiceRate = "AP_PanelServiceRate";
        public const string ap_panelTrforDept = "ap_panelTrforDept";
        /// <summary>
        /// AP_Patient_Payment is separate from PATIENT, PAYMENT, PAYMENT_HISTORY and
        /// AP_PaymentChangeType. It sits here because the underscore after Patient ranks ahead of
        /// the C in ap_PatientClass.
        /// </summary>
        public const string AP_Patient_Payment = "AP_Patient_Payment";
        /// <summary>
        /// ap_PatientClass, CONSSERVPatientClass, DPTCONSCUTPatientClass and
        /// refbyCONSSERVPatientClass all end in PatientClass, but refbyDPTCONSCUTPatientclass ends
        /// in lower-case class. An ordinal comparison treats that difference as a different name.
        /// </summary>
        public const string ap_PatientClass = "ap_PatientClass";
        /// <summary>
        /// AP_PaymentChangeType and AP_PaymentSchedule share the AP_Payment stem and sort by C
        /// before S. ERP_POSchedule and ERP_OrderSchedule are separate schedule names.
        /// </summary>
        public const string AP_PaymentChangeType = "AP_PaymentChangeType";
        public const string AP_PaymentSchedule = "AP_PaymentSchedule";
        /// <summary>
        /// Ap_Phy_Release_Room is one of several room names, beside ROOMMAST, ROOMTR, the ROOM pack
        /// names and tmproomstay. It is placed by its Phy fragment, not grouped with them.
        /// </summary>
        public const string Ap_Phy_Release_Room = "Ap_Phy_Release_Room";
        /// <summary>
        /// ap_Request_Cancellation follows Ap_Phy_Release_Room since R follows P. It is one of four
        /// separate cancellation names in this class.
        /// </summary>
        public const string ap_Request_Cancellation = "ap_Request_Cancellation";
        public const string Ap_Risk_Mast = "Ap_Risk_Mast";
        /// <summary>
        /// AP_Role_Right_Mast and AP_Role_Right_tr form a pair with a lower-case tr. RoleMaster,
        /// ERP_UserRole, USERROLE, USERROLETR, UserInRole and storeUSERrole are separate values
        /// with their own casing.
        /// </summary>
        public const string AP_Role_Right_Mast = "AP_Role_Right_Mast";
        public const string AP_Role_Right_tr = "AP_Role_Right_tr";
        public const string AP_SavedConsut = "AP_SavedConsut";
        /// <summary>
        /// AP_Service_ConsTeam, CONSULTANTTEAM and PACKCONSTEAM all end in a Team fragment. They
        /// differ in stem and case, and are three separate values.
        /// </summary>
        public const string AP_Service_ConsTeam = "AP_Service_ConsTeam";
        /// <summary>
        /// Ap_service_share sorts ahead of AP_ServiceTyp because the underscore after service ranks
        /// ahead of T. AP_ShareTyp then follows because h in Share ranks after e in Service.
        /// </summary>
        public const string Ap_service_share = "Ap_service_share";
        public const string AP_ServiceTyp = "AP_ServiceTyp";
        public const string AP_ShareTyp = "AP_ShareTyp";
        /// <summary>
        /// Five Ap_splwise_ names follow in the order Complaints, Diagnosis, Examination,
        /// Investigation, RiskFactor. The related-looking splwiseDPTCONSCUT and splwiseSERV further
        /// down have no Ap_ prefix and no underscore after splwise, so they sit among the S names.
        /// </summary>
        public const string Ap_splwise_Complaints = "Ap_splwise_Complaints";
        public const string Ap_splwise_Diagnosis = "Ap_splwise_Diagnosis";
        public const string Ap_splwise_Examination = "Ap_splwise_Examination";
        public const string Ap_splwise_Investigation = "Ap_splwise_Investigation";
        public const string Ap_splwise_RiskFactor = "Ap_splwise_RiskFactor";
        /// <summary>
        /// AP_Sub_MainPaymenttype sorts ahead of AP_Sub_Paymenttype because M ranks ahead of P
        /// after Sub_. Both end in lower-case type, unlike PAYTYPE further down.
        /// </summary>
        public const string AP_Sub_MainPaymenttype = "AP_Sub_MainPaymenttype";
        public const string AP_Sub_Paymenttype = "AP_Sub_Paymenttype";
        /// <summary>
        /// AP_Symptoms_Bills sorts ahead of AP_SymptomsMAST because the underscore after Symptoms
        /// ranks ahead of M. This is the worked example of the ordering rule given where the sorted
        /// block begins.
        /// </summary>
        public const string AP_Symptoms_Bills = "AP_Symptoms_Bills";
        public const string AP_SymptomsMAST = "AP_SymptomsMAST";
        /// <summary>
        /// Ap_Test_Suggested is separate from testfrm, testlib, TESTLINT and the other test names.
        /// Its Ap_ prefix places it here rather than among the T names.
        /// </summary>
        public const string Ap_Test_Suggested = "Ap_Test_Suggested";
        /// <summary>
        /// Ap_transfer_Mast and TransferLog both contain transfer, in different case. The Ap_
        /// prefix puts this one among the Ap names.
        /// </summary>
        public const string Ap_transfer_Mast = "Ap_transfer_Mast";
        public const string Ap_Update_consultant = "Ap_Update_consultant";
        /// <summary>
        /// Ap_User_Unittr ends the run of Ap_ and AP_ names that have an underscore after the
        /// prefix. Every name after it begins AP or Ap followed directly by a letter.
        /// </summary>
        public const string Ap_User_Unittr = "Ap_User_Unittr";
        /// <summary>
        /// APBILLTYPE follows Ap_User_Unittr because the order ranks an underscore ahead of
        /// letters, so every name beginning Ap_ comes before any name beginning APB, whatever its
        /// case.
        /// </summary>
        public const string APBILLTYPE = "APBILLTYPE";
        /// <summary>
        /// APChemistSetting, ApCrDocument, ApCrLimit and ApCrLimitHis sort by the letters after
        /// APC: h before r, and ApCrLimit before ApCrLimitHis because the shorter name is a prefix
        /// of the longer.
        /// </summary>
        public const string APChemistSetting = "APChemistSetting";
        public const string ApCrDocument = "ApCrDocument";
        public const string ApCrLimit = "ApCrLimit";
        public const string ApCrLimitHis = "ApCrLimitHis";
        /// <summary>
        /// APCustCrystalrep and APCustReportSet share APCust and sort C before R. custReportDesign
        /// and custReportDesigntr further down have no AP prefix and are separate values.
        /// </summary>
        public const string APCustCrystalrep = "APCustCrystalrep";
        public const string APCustReportSet = "APCustReportSet";
        /// <summary>
        /// apdeprepsetting is all lower case. It sits between APCustReportSet and APINFO because d
        /// follows c and precedes i, with case ignored.
        /// </summary>
        public const string apdeprepsetting = "apdeprepsetting";
        public const string APINFO = "APINFO";
        /// <summary>
        /// APLAB_Blood_Source and APLAB_Sample_type share APLAB_ and sort B before S.
        /// LAB_SampleMarking further down is a separate name that also contains Sample.
        /// </summary>
        public const string APLAB_Blood_Source = "APLAB_Blood_Source";
        public const string APLAB_Sample_type = "APLAB_Sample_type";
        /// <summary>
        /// APMISSET and APMISSettings share their first eight letters when case is ignored. The
        /// shorter sorts first, but the two are different values, so an exact comparison never
        /// matches one against the other.
        /// </summary>
        public const string APMISSET = "APMISSET";
        public const string APMISSettings = "APMISSettings";
        /// <summary>
        /// Apmrd_CustomReportSetting and the APMRD_ names sort together despite differing case.
        /// Within the group the order follows the letter after the underscore: C, L, M, P, R, T.
        /// </summary>
        public const string Apmrd_CustomReportSetting = "Apmrd_CustomReportSetting";
        public const string APMRD_LINKTORAW = "APMRD_LINKTORAW";
        public const string APMRD_MEDTEMPMAST = "APMRD_MEDTEMPMAST";
        /// <summary>
        /// APMRD_MEDTEMPMASTtr appends a lower-case tr to an upper-case stem. The whole value, with
        /// both cases, is what a caller must use.
        /// </summary>
        public const string APMRD_MEDTEMPMASTtr = "APMRD_MEDTEMPMASTtr";
        public const string APMRD_PrintLabno = "APMRD_PrintLabno";
        public const string APMRD_RAWFILES = "APMRD_RAWFILES";
        public const string APMRD_Templates = "APMRD_Templates";
        /// <summary>
        /// apmsg follows APMRD_Templates because s ranks after r after apm. It is separate from
        /// ERP_Msg and AP_MessageString.
        /// </summary>
        public const string apmsg = "apmsg";
        /// <summary>
        /// Approval_User has no AP_ prefix but sits among the AP names because its first three
        /// letters are App, which rank after apm and before aps.
        /// </summary>
        public const string Approval_User = "Approval_User";
        /// <summary>
        /// APSETTING is upper case. Settings, ERP_SaleSetting, APChemistSetting and the many names
        /// ending in Setting or setting are separate values.
        /// </summary>
        public const string APSETTING = "APSETTING";
        /// <summary>
        /// ApStore, APSTORE_CHANGEDATEGRN, APStore_SBillDoc and APStore_SbillDoctr share the store
        /// stem in three casings. The last two also differ inside, as SBill against Sbill, so they
        /// are not a simple base name plus tr pair under ordinal comparison.
        /// </summary>
        public const string ApStore = "ApStore";
        public const string APSTORE_CHANGEDATEGRN = "APSTORE_CHANGEDATEGRN";
        public const string APStore_SBillDoc = "APStore_SBillDoc";
        public const string APStore_SbillDoctr = "APStore_SbillDoctr";
        /// <summary>
        /// apsurg and apsurgvideo form a lower-case pair, the shorter sorting first. Surgery,
        /// SURGERYTYP, mandatorySurgery and MajorMinorSurg are separate names.
        /// </summary>
        public const string apsurg = "apsurg";
        public const string apsurgvideo = "apsurgvideo";
        /// <summary>
        /// autoConsdepart begins the names without an AP or Ap prefix. From here on, placement
        /// follows the first letter of the name itself.
        /// </summary>
        public const string autoConsdepart = "autoConsdepart";
        /// <summary>
        /// BackupMast and Data_Backup_Info both contain Backup but sort far apart, under B and D.
        /// </summary>
        public const string BackupMast = "BackupMast";
        public const string Balance_Autority = "Balance_Autority";
        /// <summary>
        /// The bill names show the ordering rule end to end: billhdma, billhduse, billpos,
        /// BillRegister, bills, Bills_Additional, Bills_Stay, bills_Trigger_History, billseries,
        /// BILLSETT, billsHistory, billsOPD, BILLTR. bills comes before its longer forms, the
        /// underscore forms come before billseries, and then e, h and o follow in turn.
        /// </summary>
        public const string billhdma = "billhdma";
        public const string billhduse = "billhduse";
        public const string billpos = "billpos";
        public const string BillRegister = "BillRegister";
        /// <summary>
        /// bills, Bills_Additional and bills_Trigger_History differ in the case of their first
        /// letter. They are all separate values.
        /// </summary>
        public const string bills = "bills";
        public const string Bills_Additional = "Bills_Additional";
        public const string Bills_Stay = "Bills_Stay";
        public const string bills_Trigger_History = "bills_Trigger_History";
        public const string billseries = "billseries";
        public const string BILLSETT = "BILLSETT";
        public const string billsHistory = "billsHistory";
        public const string billsOPD = "billsOPD";
        public const string BILLTR = "BILLTR";
        /// <summary>
        /// cCOUNTER starts with a lower-case c followed by upper case. It sorts under C ahead of
        /// City because the second letter C ranks ahead of i.
        /// </summary>
        public const string cCOUNTER = "cCOUNTER";
        /// <summary>
        /// City, CityMast and ERP_CityMast are three separate values. City sorts before CityMast
        /// because it is a prefix of it.
        /// </summary>
        public const string City = "City";
        public const string CityMast = "CityMast";
        /// <summary>
        /// CLIENT and CLIENTLOCK are upper case. ERP_Client and ERP_ClientContact are separate
        /// values with a prefix.
        /// </summary>
        public const string CLIENT = "CLIENT";
        public const string CLIENTLOCK = "CLIENTLOCK";
        /// <summary>
        /// clinicM sorts ahead of clinictr because M ranks ahead of t. The pair ends in a capital M
        /// and a lower-case tr.
        /// </summary>
        public const string clinicM = "clinicM";
        public const string clinictr = "clinictr";
        /// <summary>
        /// COLLCENTRE and COLLCENTRESETT form an upper-case pair, the shorter first. costcentre and
        /// ERP_CostCenterMast spell the centre fragment differently and are separate values.
        /// </summary>
        public const string COLLCENTRE = "COLLCENTRE";
        public const string COLLCENTRESETT = "COLLCENTRESETT";
        public const string Colonyct = "Colonyct";
        /// <summary>
        /// company and CompanyMast differ in the case of c and by the Mast tail. AP_company and the
        /// other company names are also separate values.
        /// </summary>
        public const string company = "company";
        public const string CompanyMast = "CompanyMast";
        public const string CONCAUTH = "CONCAUTH";
        /// <summary>
        /// The CONS names from CONSBILLTR to CONSUTYPE mix upper and lower case, for example
        /// CONSSERV and consshare. They still sort as one run: CONSSERV, CONSSERVPatientClass,
        /// consshare, consshareunit, conssplmast, consspltr, because e ranks ahead of h, and h
        /// ahead of p.
        /// </summary>
        public const string CONSBILLTR = "CONSBILLTR";
        /// <summary>
        /// Conscut and CONSDETL sort c before d after Cons. Conscut is separate from
        /// AP_ConsShareMast and from the lower-case perfbycut and refbycut.
        /// </summary>
        public const string Conscut = "Conscut";
        public const string CONSDETL = "CONSDETL";
        public const string CONSMAST = "CONSMAST";
        public const string consmastset = "consmastset";
        public const string CONSPERBRK = "CONSPERBRK";
        public const string CONSSERV = "CONSSERV";
        public const string CONSSERVPatientClass = "CONSSERVPatientClass";
        public const string consshare = "consshare";
        public const string consshareunit = "consshareunit";
        /// <summary>
        /// conssplmast and consspltr form a pair whose tails are mast and tr. SPLMAST further down
        /// is a separate, upper-case value.
        /// </summary>
        public const string conssplmast = "conssplmast";
        public const string consspltr = "consspltr";
        public const string CONSTR = "CONSTR";
        /// <summary>
        /// CONSULTANTTEAM and CONSUTYPE share CONSU and sort L before T. Both are separate from
        /// Ap_Consultant_Leave_status.
        /// </summary>
        public const string CONSULTANTTEAM = "CONSULTANTTEAM";
        public const string CONSUTYPE = "CONSUTYPE";
        /// <summary>
        /// ContactInfo follows CONSUTYPE because, after Con, t ranks after s. ERP_ClientContact,
        /// ERP_VendorContact and ERP_CommonContacts are separate values.
        /// </summary>
        public const string ContactInfo = "ContactInfo";
        public const string copynote = "copynote";
        /// <summary>
        /// costcentre spells centre with re and is all lower case. ERP_CostCenterMast spells Center
        /// and is a separate value.
        /// </summary>
        public const string costcentre = "costcentre";
        /// <summary>
        /// COUNTER, COUNTERDETAIL and CounterYearWise share the counter stem in two casings.
        /// COUNTER sorts first as the prefix, then D before Y.
        /// </summary>
        public const string COUNTER = "COUNTER";
        public const string COUNTERDETAIL = "COUNTERDETAIL";
        public const string CounterYearWise = "CounterYearWise";
        /// <summary>
        /// Country and ERP_CountryMast are separate values, as are State with ERP_StateMast and
        /// City with ERP_CityMast.
        /// </summary>
        public const string Country = "Country";
        public const string CreditCardBank = "CreditCardBank";
        /// <summary>
        /// Critical_RateList sorts ahead of CriticalMast because the underscore ranks ahead of M.
        /// </summary>
        public const string Critical_RateList = "Critical_RateList";
        public const string CriticalMast = "CriticalMast";
        public const string cstheadfoot = "cstheadfoot";
        /// <summary>
        /// CultureTest and LabTestCult both combine culture and test, in a different order. They
        /// are separate values.
        /// </summary>
        public const string CultureTest = "CultureTest";
        /// <summary>
        /// custReportDesign and custReportDesigntr form a lower-case-first pair, the shorter first.
        /// </summary>
        public const string custReportDesign = "custReportDesign";
        public const string custReportDesigntr = "custReportDesigntr";
        /// <summary>
        /// DailyTr, DailyWiseAllPatServSet and DailyWiseServSet sort T before W, then A before S
        /// after DailyWise.
        /// </summary>
        public const string DailyTr = "DailyTr";
        public const string DailyWiseAllPatServSet = "DailyWiseAllPatServSet";
        public const string DailyWiseServSet = "DailyWiseServSet";
        /// <summary>
        /// Data_Backup_Info sorts ahead of DayCloseTab because t ranks ahead of y after Da.
        /// </summary>
        public const string Data_Backup_Info = "Data_Backup_Info";
        public const string DayCloseTab = "DayCloseTab";
        /// <summary>
        /// department, DepartmentGroup, DepartmentGrouptr, DepatmentGroup, DepatmentGrouptr and
        /// Dept are six separate values. The two Group pairs differ by one letter, r, and sort
        /// apart because r ranks before t after Depa. A caller must use whichever spelling its
        /// table carries.
        /// </summary>
        public const string department = "department";
        public const string DepartmentGroup = "DepartmentGroup";
        public const string DepartmentGrouptr = "DepartmentGrouptr";
        public const string DepatmentGroup = "DepatmentGroup";
        public const string DepatmentGrouptr = "DepatmentGrouptr";
        public const string Dept = "Dept";
        /// <summary>
        /// DischargeSummary and DISEASE sort c before e after Dis.
        /// </summary>
        public const string DischargeSummary = "DischargeSummary";
        public const string DISEASE = "DISEASE";
        public const string DMAST = "DMAST";
        /// <summary>
        /// DocOrder and DocOrdertr form a pair, the shorter first. The lower-case tr tail matches
        /// the pattern used in many other pairs here.
        /// </summary>
        public const string DocOrder = "DocOrder";
        public const string DocOrdertr = "DocOrdertr";
        public const string DOCTYP = "DOCTYP";
        /// <summary>
        /// Dose_Mast sorts ahead of Dosformat because e ranks ahead of f after Dos.
        /// </summary>
        public const string Dose_Mast = "Dose_Mast";
        public const string Dosformat = "Dosformat";
        /// <summary>
        /// dpageset is one of several page-setting names, beside pageset, storepageset,
        /// historypageset, Tarpageset, ERP_PageSet, ERP_PageSetPos and ERP_PageSetUp. Each is a
        /// separate value.
        /// </summary>
        public const string dpageset = "dpageset";
        /// <summary>
        /// DPTCONSCUT and DPTCONSCUTPatientClass form a pair. refbyDPTCONSCUT,
        /// refbyDPTCONSCUTPatientclass and splwiseDPTCONSCUT reuse the DPTCONSCUT stem under other
        /// prefixes and are separate values.
        /// </summary>
        public const string DPTCONSCUT = "DPTCONSCUT";
        public const string DPTCONSCUTPatientClass = "DPTCONSCUTPatientClass";
        public const string DPTRTYPEPERC = "DPTRTYPEPERC";
        /// <summary>
        /// Drivermast keeps a lower-case mast, unlike the many Mast or MAST tails elsewhere. The
        /// exact casing is part of the value.
        /// </summary>
        public const string Drivermast = "Drivermast";
        public const string dtproperties = "dtproperties";
        public const string DTYPE = "DTYPE";
        /// <summary>
        /// ecaps_ledgerforap is all lower case. ERP_Ledgers, LABLEDGERS, Ledgersett and tmpledger
        /// are separate ledger names.
        /// </summary>
        public const string ecaps_ledgerforap = "ecaps_ledgerforap";
        /// <summary>
        /// The ERP_Accounts_Doc_ series has twenty names whose four-digit suffixes run 0001, 0102,
        /// 0203 and so on up to 1920, with each suffix's last two digits becoming the next one's
        /// first two. An underscore sits before the digits. There is no constant for any suffix
        /// outside that range.
        /// </summary>
        public const string ERP_Accounts_Doc_0001 = "ERP_Accounts_Doc_0001";
        public const string ERP_Accounts_Doc_0102 = "ERP_Accounts_Doc_0102";
        public const string ERP_Accounts_Doc_0203 = "ERP_Accounts_Doc_0203";
        public const string ERP_Accounts_Doc_0304 = "ERP_Accounts_Doc_0304";
        public const string ERP_Accounts_Doc_0405 = "ERP_Accounts_Doc_0405";
        public const string ERP_Accounts_Doc_0506 = "ERP_Accounts_Doc_0506";
        public const string ERP_Accounts_Doc_0607 = "ERP_Accounts_Doc_0607";
        public const string ERP_Accounts_Doc_0708 = "ERP_Accounts_Doc_0708";
        public const string ERP_Accounts_Doc_0809 = "ERP_Accounts_Doc_0809";
        public const string ERP_Accounts_Doc_0910 = "ERP_Accounts_Doc_0910";
        public const string ERP_Accounts_Doc_1011 = "ERP_Accounts_Doc_1011";
        public const string ERP_Accounts_Doc_1112 = "ERP_Accounts_Doc_1112";
        public const string ERP_Accounts_Doc_1213 = "ERP_Accounts_Doc_1213";
        public const string ERP_Accounts_Doc_1314 = "ERP_Accounts_Doc_1314";
        public const string ERP_Accounts_Doc_1415 = "ERP_Accounts_Doc_1415";
        public const string ERP_Accounts_Doc_1516 = "ERP_Accounts_Doc_1516";
        public const string ERP_Accounts_Doc_1617 = "ERP_Accounts_Doc_1617";
        public const string ERP_Accounts_Doc_1718 = "ERP_Accounts_Doc_1718";
        public const string ERP_Accounts_Doc_1819 = "ERP_Accounts_Doc_1819";
        public const string ERP_Accounts_Doc_1920 = "ERP_Accounts_Doc_1920";
        /// <summary>
        /// ERP_Accounts_DocMast_ repeats the same twenty suffixes, 0001 to 1920, with an underscore
        /// before the digits. It sorts after the whole Doc_ series because the underscore after Doc
        /// ranks ahead of the M of DocMast.
        /// </summary>
        public const string ERP_Accounts_DocMast_0001 = "ERP_Accounts_DocMast_0001";
        public const string ERP_Accounts_DocMast_0102 = "ERP_Accounts_DocMast_0102";
        public const string ERP_Accounts_DocMast_0203 = "ERP_Accounts_DocMast_0203";
        public const string ERP_Accounts_DocMast_0304 = "ERP_Accounts_DocMast_0304";
        public const string ERP_Accounts_DocMast_0405 = "ERP_Accounts_DocMast_0405";
        public const string ERP_Accounts_DocMast_0506 = "ERP_Accounts_DocMast_0506";
        public const string ERP_Accounts_DocMast_0607 = "ERP_Accounts_DocMast_0607";
        public const string ERP_Accounts_DocMast_0708 = "ERP_Accounts_DocMast_0708";
        public const string ERP_Accounts_DocMast_0809 = "ERP_Accounts_DocMast_0809";
        public const string ERP_Accounts_DocMast_0910 = "ERP_Accounts_DocMast_0910";
        public const string ERP_Accounts_DocMast_1011 = "ERP_Accounts_DocMast_1011";
        public const string ERP_Accounts_DocMast_1112 = "ERP_Accounts_DocMast_1112";
        public const string ERP_Accounts_DocMast_1213 = "ERP_Accounts_DocMast_1213";
        public const string ERP_Accounts_DocMast_1314 = "ERP_Accounts_DocMast_1314";
        public const string ERP_Accounts_DocMast_1415 = "ERP_Accounts_DocMast_1415";
        public const string ERP_Accounts_DocMast_1516 = "ERP_Accounts_DocMast_1516";
        public const string ERP_Accounts_DocMast_1617 = "ERP_Accounts_DocMast_1617";
        public const string ERP_Accounts_DocMast_1718 = "ERP_Accounts_DocMast_1718";
        public const string ERP_Accounts_DocMast_1819 = "ERP_Accounts_DocMast_1819";
        public const string ERP_Accounts_DocMast_1920 = "ERP_Accounts_DocMast_1920";
        /// <summary>
        /// ERP_Accounts_Hist has no underscore before its twenty suffixes, unlike Doc_ and
        /// DocMast_. A name formed as ERP_Accounts_Hist_0102 would match no constant here, while
        /// ERP_Accounts_Hist0102 does.
        /// </summary>
        public const string ERP_Accounts_Hist0001 = "ERP_Accounts_Hist0001";
        public const string ERP_Accounts_Hist0102 = "ERP_Accounts_Hist0102";
        public const string ERP_Accounts_Hist0203 = "ERP_Accounts_Hist0203";
        public const string ERP_Accounts_Hist0304 = "ERP_Accounts_Hist0304";
        public const string ERP_Accounts_Hist0405 = "ERP_Accounts_Hist0405";
        public const string ERP_Accounts_Hist0506 = "ERP_Accounts_Hist0506";
        public const string ERP_Accounts_Hist0607 = "ERP_Accounts_Hist0607";
        public const string ERP_Accounts_Hist0708 = "ERP_Accounts_Hist0708";
        public const string ERP_Accounts_Hist0809 = "ERP_Accounts_Hist0809";
        public const string ERP_Accounts_Hist0910 = "ERP_Accounts_Hist0910";
        public const string ERP_Accounts_Hist1011 = "ERP_Accounts_Hist1011";
        public const string ERP_Accounts_Hist1112 = "ERP_Accounts_Hist1112";
        public const string ERP_Accounts_Hist1213 = "ERP_Accounts_Hist1213";
        public const string ERP_Accounts_Hist1314 = "ERP_Accounts_Hist1314";
        public const string ERP_Accounts_Hist1415 = "ERP_Accounts_Hist1415";
        public const string ERP_Accounts_Hist1516 = "ERP_Accounts_Hist1516";
        public const string ERP_Accounts_Hist1617 = "ERP_Accounts_Hist1617";
        public const string ERP_Accounts_Hist1718 = "ERP_Accounts_Hist1718";
        public const string ERP_Accounts_Hist1819 = "ERP_Accounts_Hist1819";
        public const string ERP_Accounts_Hist1920 = "ERP_Accounts_Hist1920";
        /// <summary>
        /// ERP_Accounts_Mast_ pairs each of the twenty suffixes with a _trihist form that follows
        /// the digits, for example ERP_Accounts_Mast_0102 and ERP_Accounts_Mast_0102_trihist. That
        /// gives forty names.
        /// </summary>
        public const string ERP_Accounts_Mast_0001 = "ERP_Accounts_Mast_0001";
        public const string ERP_Accounts_Mast_0001_trihist = "ERP_Accounts_Mast_0001_trihist";
        public const string ERP_Accounts_Mast_0102 = "ERP_Accounts_Mast_0102";
        public const string ERP_Accounts_Mast_0102_trihist = "ERP_Accounts_Mast_0102_trihist";
        public const string ERP_Accounts_Mast_0203 = "ERP_Accounts_Mast_0203";
        public const string ERP_Accounts_Mast_0203_trihist = "ERP_Accounts_Mast_0203_trihist";
        public const string ERP_Accounts_Mast_0304 = "ERP_Accounts_Mast_0304";
        public const string ERP_Accounts_Mast_0304_trihist = "ERP_Accounts_Mast_0304_trihist";
        public const string ERP_Accounts_Mast_0405 = "ERP_Accounts_Mast_0405";
        public const string ERP_Accounts_Mast_0405_trihist = "ERP_Accounts_Mast_0405_trihist";
        public const string ERP_Accounts_Mast_0506 = "ERP_Accounts_Mast_0506";
        public const string ERP_Accounts_Mast_0506_trihist = "ERP_Accounts_Mast_0506_trihist";
        public const string ERP_Accounts_Mast_0607 = "ERP_Accounts_Mast_0607";
        public const string ERP_Accounts_Mast_0607_trihist = "ERP_Accounts_Mast_0607_trihist";
        public const string ERP_Accounts_Mast_0708 = "ERP_Accounts_Mast_0708";
        public const string ERP_Accounts_Mast_0708_trihist = "ERP_Accounts_Mast_0708_trihist";
        public const string ERP_Accounts_Mast_0809 = "ERP_Accounts_Mast_0809";
        public const string ERP_Accounts_Mast_0809_trihist = "ERP_Accounts_Mast_0809_trihist";
        public const string ERP_Accounts_Mast_0910 = "ERP_Accounts_Mast_0910";
        public const string ERP_Accounts_Mast_0910_trihist = "ERP_Accounts_Mast_0910_trihist";
        public const string ERP_Accounts_Mast_1011 = "ERP_Accounts_Mast_1011";
        public const string ERP_Accounts_Mast_1011_trihist = "ERP_Accounts_Mast_1011_trihist";
        public const string ERP_Accounts_Mast_1112 = "ERP_Accounts_Mast_1112";
        public const string ERP_Accounts_Mast_1112_trihist = "ERP_Accounts_Mast_1112_trihist";
        public const string ERP_Accounts_Mast_1213 = "ERP_Accounts_Mast_1213";
        public const string ERP_Accounts_Mast_1213_trihist = "ERP_Accounts_Mast_1213_trihist";
        public const string ERP_Accounts_Mast_1314 = "ERP_Accounts_Mast_1314";
        public const string ERP_Accounts_Mast_1314_trihist = "ERP_Accounts_Mast_1314_trihist";
        public const string ERP_Accounts_Mast_1415 = "ERP_Accounts_Mast_1415";
        public const string ERP_Accounts_Mast_1415_trihist = "ERP_Accounts_Mast_1415_trihist";
        public const string ERP_Accounts_Mast_1516 = "ERP_Accounts_Mast_1516";
        public const string ERP_Accounts_Mast_1516_trihist = "ERP_Accounts_Mast_1516_trihist";
        public const string ERP_Accounts_Mast_1617 = "ERP_Accounts_Mast_1617";
        public const string ERP_Accounts_Mast_1617_trihist = "ERP_Accounts_Mast_1617_trihist";
        public const string ERP_Accounts_Mast_1718 = "ERP_Accounts_Mast_1718";
        public const string ERP_Accounts_Mast_1718_trihist = "ERP_Accounts_Mast_1718_trihist";
        public const string ERP_Accounts_Mast_1819 = "ERP_Accounts_Mast_1819";
        public const string ERP_Accounts_Mast_1819_trihist = "ERP_Accounts_Mast_1819_trihist";
        public const string ERP_Accounts_Mast_1920 = "ERP_Accounts_Mast_1920";
        public const string ERP_Accounts_Mast_1920_trihist = "ERP_Accounts_Mast_1920_trihist";
        /// <summary>
        /// ERP_Accounts_MastHist, like Hist, has no underscore before the digits and no trihist
        /// forms. The series covers the same twenty suffixes, 0001 to 1920.
        /// </summary>
        public const string ERP_Accounts_MastHist0001 = "ERP_Accounts_MastHist0001";
        public const string ERP_Accounts_MastHist0102 = "ERP_Accounts_MastHist0102";
        public const string ERP_Accounts_MastHist0203 = "ERP_Accounts_MastHist0203";
        public const string ERP_Accounts_MastHist0304 = "ERP_Accounts_MastHist0304";
        public const string ERP_Accounts_MastHist0405 = "ERP_Accounts_MastHist0405";
        public const string ERP_Accounts_MastHist0506 = "ERP_Accounts_MastHist0506";
        public const string ERP_Accounts_MastHist0607 = "ERP_Accounts_MastHist0607";
        public const string ERP_Accounts_MastHist0708 = "ERP_Accounts_MastHist0708";
        public const string ERP_Accounts_MastHist0809 = "ERP_Accounts_MastHist0809";
        public const string ERP_Accounts_MastHist0910 = "ERP_Accounts_MastHist0910";
        public const string ERP_Accounts_MastHist1011 = "ERP_Accounts_MastHist1011";
        public const string ERP_Accounts_MastHist1112 = "ERP_Accounts_MastHist1112";
        public const string ERP_Accounts_MastHist1213 = "ERP_Accounts_MastHist1213";
        public const string ERP_Accounts_MastHist1314 = "ERP_Accounts_MastHist1314";
        public const string ERP_Accounts_MastHist1415 = "ERP_Accounts_MastHist1415";
        public const string ERP_Accounts_MastHist1516 = "ERP_Accounts_MastHist1516";
        public const string ERP_Accounts_MastHist1617 = "ERP_Accounts_MastHist1617";
        public const string ERP_Accounts_MastHist1718 = "ERP_Accounts_MastHist1718";
        public const string ERP_Accounts_MastHist1819 = "ERP_Accounts_MastHist1819";
        public const string ERP_Accounts_MastHist1920 = "ERP_Accounts_MastHist1920";
        /// <summary>
        /// ERP_Accounts0001 to ERP_Accounts1920_trihist put the digits directly after Accounts and
        /// pair each with a _trihist form, forty names in all. They sort after every ERP_Accounts_
        /// name because the order ranks an underscore ahead of a digit.
        /// </summary>
        public const string ERP_Accounts0001 = "ERP_Accounts0001";
        public const string ERP_Accounts0001_trihist = "ERP_Accounts0001_trihist";
        public const string ERP_Accounts0102 = "ERP_Accounts0102";
        public const string ERP_Accounts0102_trihist = "ERP_Accounts0102_trihist";
        public const string ERP_Accounts0203 = "ERP_Accounts0203";
        public const string ERP_Accounts0203_trihist = "ERP_Accounts0203_trihist";
        public const string ERP_Accounts0304 = "ERP_Accounts0304";
        public const string ERP_Accounts0304_trihist = "ERP_Accounts0304_trihist";
        public const string ERP_Accounts0405 = "ERP_Accounts0405";
        public const string ERP_Accounts0405_trihist = "ERP_Accounts0405_trihist";
        public const string ERP_Accounts0506 = "ERP_Accounts0506";
        public const string ERP_Accounts0506_trihist = "ERP_Accounts0506_trihist";
        public const string ERP_Accounts0607 = "ERP_Accounts0607";
        public const string ERP_Accounts0607_trihist = "ERP_Accounts0607_trihist";
        public const string ERP_Accounts0708 = "ERP_Accounts0708";
        public const string ERP_Accounts0708_trihist = "ERP_Accounts0708_trihist";
        public const string ERP_Accounts0809 = "ERP_Accounts0809";
        public const string ERP_Accounts0809_trihist = "ERP_Accounts0809_trihist";
        public const string ERP_Accounts0910 = "ERP_Accounts0910";
        public const string ERP_Accounts0910_trihist = "ERP_Accounts0910_trihist";
        public const string ERP_Accounts1011 = "ERP_Accounts1011";
        public const string ERP_Accounts1011_trihist = "ERP_Accounts1011_trihist";
        public const string ERP_Accounts1112 = "ERP_Accounts1112";
        public const string ERP_Accounts1112_trihist = "ERP_Accounts1112_trihist";
        public const string ERP_Accounts1213 = "ERP_Accounts1213";
        public const string ERP_Accounts1213_trihist = "ERP_Accounts1213_trihist";
        public const string ERP_Accounts1314 = "ERP_Accounts1314";
        public const string ERP_Accounts1314_trihist = "ERP_Accounts1314_trihist";
        public const string ERP_Accounts1415 = "ERP_Accounts1415";
        public const string ERP_Accounts1415_trihist = "ERP_Accounts1415_trihist";
        public const string ERP_Accounts1516 = "ERP_Accounts1516";
        public const string ERP_Accounts1516_trihist = "ERP_Accounts1516_trihist";
        public const string ERP_Accounts1617 = "ERP_Accounts1617";
        public const string ERP_Accounts1617_trihist = "ERP_Accounts1617_trihist";
        public const string ERP_Accounts1718 = "ERP_Accounts1718";
        public const string ERP_Accounts1718_trihist = "ERP_Accounts1718_trihist";
        public const string ERP_Accounts1819 = "ERP_Accounts1819";
        public const string ERP_Accounts1819_trihist = "ERP_Accounts1819_trihist";
        public const string ERP_Accounts1920 = "ERP_Accounts1920";
        public const string ERP_Accounts1920_trihist = "ERP_Accounts1920_trihist";
        /// <summary>
        /// Erp_Add_FieldMaster and Erp_Add_Fieldtr use the prefix Erp rather than ERP. The prefix
        /// case is part of each value, so the two casings cannot be swapped.
        /// </summary>
        public const string Erp_Add_FieldMaster = "Erp_Add_FieldMaster";
        public const string Erp_Add_Fieldtr = "Erp_Add_Fieldtr";
        /// <summary>
        /// ERP_AddBoMtr sorts after Erp_Add_Fieldtr because, after Add, the underscore ranks ahead
        /// of B. ERP_BoM and ERP_BoMtr further down are separate values.
        /// </summary>
        public const string ERP_AddBoMtr = "ERP_AddBoMtr";
        public const string ERP_After_Approval = "ERP_After_Approval";
        /// <summary>
        /// ERP_Aggreement_ItemWise spells the word with gg and so sorts ahead of the ERP_Agreement
        /// names, since g ranks ahead of r. The spelling is the value, so it must be copied as is.
        /// </summary>
        public const string ERP_Aggreement_ItemWise = "ERP_Aggreement_ItemWise";
        /// <summary>
        /// ERP_Agreement_For_Client, ERP_Agreement_For_Vendor, ERP_Agreement_GroupWise and
        /// ERP_Agreements sort F, F, G and then s. They sort that way because the underscore after
        /// Agreement ranks ahead of the s of Agreements.
        /// </summary>
        public const string ERP_Agreement_For_Client = "ERP_Agreement_For_Client";
        public const string ERP_Agreement_For_Vendor = "ERP_Agreement_For_Vendor";
        public const string ERP_Agreement_GroupWise = "ERP_Agreement_GroupWise";
        public const string ERP_Agreements = "ERP_Agreements";
        public const string ERP_AISDISPLAYSETTINGS = "ERP_AISDISPLAYSETTINGS";
        /// <summary>
        /// ERP_AP_Medicine_REQ and ERP_AP_Medicine_TR carry AP inside an ERP_ name. They are
        /// separate from Ap_MedicineReturn_req and AP_MedicineTrCons.
        /// </summary>
        public const string ERP_AP_Medicine_REQ = "ERP_AP_Medicine_REQ";
        public const string ERP_AP_Medicine_TR = "ERP_AP_Medicine_TR";
        /// <summary>
        /// ERP_App_MailSetting, ERP_MailSetting and ERP_DailyMailSetting share MailSetting and are
        /// three separate values.
        /// </summary>
        public const string ERP_App_MailSetting = "ERP_App_MailSetting";
        /// <summary>
        /// ERP_AttributeName is followed by five numbered TR names, 1TR through 5TR. The CRM
        /// attribute names further down run to 8, and the group and item attribute masters run to
        /// 10.
        /// </summary>
        public const string ERP_AttributeName = "ERP_AttributeName";
        public const string ERP_AttributeName1TR = "ERP_AttributeName1TR";
        public const string ERP_AttributeName2TR = "ERP_AttributeName2TR";
        public const string ERP_AttributeName3TR = "ERP_AttributeName3TR";
        public const string ERP_AttributeName4TR = "ERP_AttributeName4TR";
        public const string ERP_AttributeName5TR = "ERP_AttributeName5TR";
        public const string ERP_BackDateForMail = "ERP_BackDateForMail";
        /// <summary>
        /// ERP_BankCashPayment_Doc_ covers the twenty suffixes 0001 to 1920, with an underscore
        /// before the digits, the same layout as ERP_Accounts_Doc_.
        /// </summary>
        public const string ERP_BankCashPayment_Doc_0001 = "ERP_BankCashPayment_Doc_0001";
        public const string ERP_BankCashPayment_Doc_0102 = "ERP_BankCashPayment_Doc_0102";
        public const string ERP_BankCashPayment_Doc_0203 = "ERP_BankCashPayment_Doc_0203";
        public const string ERP_BankCashPayment_Doc_0304 = "ERP_BankCashPayment_Doc_0304";
        public const string ERP_BankCashPayment_Doc_0405 = "ERP_BankCashPayment_Doc_0405";
        public const string ERP_BankCashPayment_Doc_0506 = "ERP_BankCashPayment_Doc_0506";
        public const string ERP_BankCashPayment_Doc_0607 = "ERP_BankCashPayment_Doc_0607";
        public const string ERP_BankCashPayment_Doc_0708 = "ERP_BankCashPayment_Doc_0708";
        public const string ERP_BankCashPayment_Doc_0809 = "ERP_BankCashPayment_Doc_0809";
        public const string ERP_BankCashPayment_Doc_0910 = "ERP_BankCashPayment_Doc_0910";
        public const string ERP_BankCashPayment_Doc_1011 = "ERP_BankCashPayment_Doc_1011";
        public const string ERP_BankCashPayment_Doc_1112 = "ERP_BankCashPayment_Doc_1112";
        public const string ERP_BankCashPayment_Doc_1213 = "ERP_BankCashPayment_Doc_1213";
        public const string ERP_BankCashPayment_Doc_1314 = "ERP_BankCashPayment_Doc_1314";
        public const string ERP_BankCashPayment_Doc_1415 = "ERP_BankCashPayment_Doc_1415";
        public const string ERP_BankCashPayment_Doc_1516 = "ERP_BankCashPayment_Doc_1516";
        public const string ERP_BankCashPayment_Doc_1617 = "ERP_BankCashPayment_Doc_1617";
        public const string ERP_BankCashPayment_Doc_1718 = "ERP_BankCashPayment_Doc_1718";
        public const string ERP_BankCashPayment_Doc_1819 = "ERP_BankCashPayment_Doc_1819";
        public const string ERP_BankCashPayment_Doc_1920 = "ERP_BankCashPayment_Doc_1920";
        /// <summary>
        /// ERP_BankCashPayment_Hist_ has an underscore before its digits, while ERP_Accounts_Hist
        /// does not. A helper that joins a stem to a suffix must follow each family's own
        /// separator, or it produces a name with no constant here.
        /// </summary>
        public const string ERP_BankCashPayment_Hist_0001 = "ERP_BankCashPayment_Hist_0001";
        public const string ERP_BankCashPayment_Hist_0102 = "ERP_BankCashPayment_Hist_0102";
        public const string ERP_BankCashPayment_Hist_0203 = "ERP_BankCashPayment_Hist_0203";
        public const string ERP_BankCashPayment_Hist_0304 = "ERP_BankCashPayment_Hist_0304";
        public const string ERP_BankCashPayment_Hist_0405 = "ERP_BankCashPayment_Hist_0405";
        public const string ERP_BankCashPayment_Hist_0506 = "ERP_BankCashPayment_Hist_0506";
        public const string ERP_BankCashPayment_Hist_0607 = "ERP_BankCashPayment_Hist_0607";
        public const string ERP_BankCashPayment_Hist_0708 = "ERP_BankCashPayment_Hist_0708";
        public const string ERP_BankCashPayment_Hist_0809 = "ERP_BankCashPayment_Hist_0809";
        public const string ERP_BankCashPayment_Hist_0910 = "ERP_BankCashPayment_Hist_0910";
        public const string ERP_BankCashPayment_Hist_1011 = "ERP_BankCashPayment_Hist_1011";
        public const string ERP_BankCashPayment_Hist_1112 = "ERP_BankCashPayment_Hist_1112";
        public const string ERP_BankCashPayment_Hist_1213 = "ERP_BankCashPayment_Hist_1213";
        public const string ERP_BankCashPayment_Hist_1314 = "ERP_BankCashPayment_Hist_1314";
        public const string ERP_BankCashPayment_Hist_1415 = "ERP_BankCashPayment_Hist_1415";
        public const string ERP_BankCashPayment_Hist_1516 = "ERP_BankCashPayment_Hist_1516";
        public const string ERP_BankCashPayment_Hist_1617 = "ERP_BankCashPayment_Hist_1617";
        public const string ERP_BankCashPayment_Hist_1718 = "ERP_BankCashPayment_Hist_1718";
        public const string ERP_BankCashPayment_Hist_1819 = "ERP_BankCashPayment_Hist_1819";
        public const string ERP_BankCashPayment_Hist_1920 = "ERP_BankCashPayment_Hist_1920";
        /// <summary>
        /// ERP_BankCashPayment0001 to ERP_BankCashPayment1920_trihist pair each of the twenty
        /// suffixes with a _trihist form, forty names. They sort after the Doc_ and Hist_ series
        /// because the underscore ranks ahead of digits.
        /// </summary>
        public const string ERP_BankCashPayment0001 = "ERP_BankCashPayment0001";
        public const string ERP_BankCashPayment0001_trihist = "ERP_BankCashPayment0001_trihist";
        public const string ERP_BankCashPayment0102 = "ERP_BankCashPayment0102";
        public const string ERP_BankCashPayment0102_trihist = "ERP_BankCashPayment0102_trihist";
        public const string ERP_BankCashPayment0203 = "ERP_BankCashPayment0203";
        public const string ERP_BankCashPayment0203_trihist = "ERP_BankCashPayment0203_trihist";
        public const string ERP_BankCashPayment0304 = "ERP_BankCashPayment0304";
        public const string ERP_BankCashPayment0304_trihist = "ERP_BankCashPayment0304_trihist";
        public const string ERP_BankCashPayment0405 = "ERP_BankCashPayment0405";
        public const string ERP_BankCashPayment0405_trihist = "ERP_BankCashPayment0405_trihist";
        public const string ERP_BankCashPayment0506 = "ERP_BankCashPayment0506";
        public const string ERP_BankCashPayment0506_trihist = "ERP_BankCashPayment0506_trihist";
        public const string ERP_BankCashPayment0607 = "ERP_BankCashPayment0607";
        public const string ERP_BankCashPayment0607_trihist = "ERP_BankCashPayment0607_trihist";
        public const string ERP_BankCashPayment0708 = "ERP_BankCashPayment0708";
        public const string ERP_BankCashPayment0708_trihist = "ERP_BankCashPayment0708_trihist";
        public const string ERP_BankCashPayment0809 = "ERP_BankCashPayment0809";
        public const string ERP_BankCashPayment0809_trihist = "ERP_BankCashPayment0809_trihist";
        public const string ERP_BankCashPayment0910 = "ERP_BankCashPayment0910";
        public const string ERP_BankCashPayment0910_trihist = "ERP_BankCashPayment0910_trihist";
        public const string ERP_BankCashPayment1011 = "ERP_BankCashPayment1011";
        public const string ERP_BankCashPayment1011_trihist = "ERP_BankCashPayment1011_trihist";
        public const string ERP_BankCashPayment1112 = "ERP_BankCashPayment1112";
        public const string ERP_BankCashPayment1112_trihist = "ERP_BankCashPayment1112_trihist";
        public const string ERP_BankCashPayment1213 = "ERP_BankCashPayment1213";
        public const string ERP_BankCashPayment1213_trihist = "ERP_BankCashPayment1213_trihist";
        public const string ERP_BankCashPayment1314 = "ERP_BankCashPayment1314";
        public const string ERP_BankCashPayment1314_trihist = "ERP_BankCashPayment1314_trihist";
        public const string ERP_BankCashPayment1415 = "ERP_BankCashPayment1415";
        public const string ERP_BankCashPayment1415_trihist = "ERP_BankCashPayment1415_trihist";
        public const string ERP_BankCashPayment1516 = "ERP_BankCashPayment1516";
        public const string ERP_BankCashPayment1516_trihist = "ERP_BankCashPayment1516_trihist";
        public const string ERP_BankCashPayment1617 = "ERP_BankCashPayment1617";
        public const string ERP_BankCashPayment1617_trihist = "ERP_BankCashPayment1617_trihist";
        public const string ERP_BankCashPayment1718 = "ERP_BankCashPayment1718";
        public const string ERP_BankCashPayment1718_trihist = "ERP_BankCashPayment1718_trihist";
        public const string ERP_BankCashPayment1819 = "ERP_BankCashPayment1819";
        public const string ERP_BankCashPayment1819_trihist = "ERP_BankCashPayment1819_trihist";
        public const string ERP_BankCashPayment1920 = "ERP_BankCashPayment1920";
        public const string ERP_BankCashPayment1920_trihist = "ERP_BankCashPayment1920_trihist";
        /// <summary>
        /// ERP_BankMast follows the BankCashPayment names because M ranks after C after Bank.
        /// </summary>
        public const string ERP_BankMast = "ERP_BankMast";
        /// <summary>
        /// ERP_BILL_LOG is upper case after ERP_. It sorts ahead of ERP_BillbyBill because the
        /// underscore after BILL ranks ahead of the b of by.
        /// </summary>
        public const string ERP_BILL_LOG = "ERP_BILL_LOG";
        /// <summary>
        /// ERP_BillbyBill_Doc_ repeats the twenty suffixes 0001 to 1920, with an underscore before
        /// the digits.
        /// </summary>
        public const string ERP_BillbyBill_Doc_0001 = "ERP_BillbyBill_Doc_0001";
        public const string ERP_BillbyBill_Doc_0102 = "ERP_BillbyBill_Doc_0102";
        public const string ERP_BillbyBill_Doc_0203 = "ERP_BillbyBill_Doc_0203";
        public const string ERP_BillbyBill_Doc_0304 = "ERP_BillbyBill_Doc_0304";
        public const string ERP_BillbyBill_Doc_0405 = "ERP_BillbyBill_Doc_0405";
        public const string ERP_BillbyBill_Doc_0506 = "ERP_BillbyBill_Doc_0506";
        public const string ERP_BillbyBill_Doc_0607 = "ERP_BillbyBill_Doc_0607";
        public const string ERP_BillbyBill_Doc_0708 = "ERP_BillbyBill_Doc_0708";
        public const string ERP_BillbyBill_Doc_0809 = "ERP_BillbyBill_Doc_0809";
        public const string ERP_BillbyBill_Doc_0910 = "ERP_BillbyBill_Doc_0910";
        public const string ERP_BillbyBill_Doc_1011 = "ERP_BillbyBill_Doc_1011";
        public const string ERP_BillbyBill_Doc_1112 = "ERP_BillbyBill_Doc_1112";
        public const string ERP_BillbyBill_Doc_1213 = "ERP_BillbyBill_Doc_1213";
        public const string ERP_BillbyBill_Doc_1314 = "ERP_BillbyBill_Doc_1314";
        public const string ERP_BillbyBill_Doc_1415 = "ERP_BillbyBill_Doc_1415";
        public const string ERP_BillbyBill_Doc_1516 = "ERP_BillbyBill_Doc_1516";
        public const string ERP_BillbyBill_Doc_1617 = "ERP_BillbyBill_Doc_1617";
        public const string ERP_BillbyBill_Doc_1718 = "ERP_BillbyBill_Doc_1718";
        public const string ERP_BillbyBill_Doc_1819 = "ERP_BillbyBill_Doc_1819";
        public const string ERP_BillbyBill_Doc_1920 = "ERP_BillbyBill_Doc_1920";
        /// <summary>
        /// ERP_BillbyBill_Hist_ has an underscore before its digits, like BankCashPayment_Hist_ and
        /// unlike Accounts_Hist.
        /// </summary>
        public const string ERP_BillbyBill_Hist_0001 = "ERP_BillbyBill_Hist_0001";
        public const string ERP_BillbyBill_Hist_0102 = "ERP_BillbyBill_Hist_0102";
        public const string ERP_BillbyBill_Hist_0203 = "ERP_BillbyBill_Hist_0203";
        public const string ERP_BillbyBill_Hist_0304 = "ERP_BillbyBill_Hist_0304";
        public const string ERP_BillbyBill_Hist_0405 = "ERP_BillbyBill_Hist_0405";
        public const string ERP_BillbyBill_Hist_0506 = "ERP_BillbyBill_Hist_0506";
        public const string ERP_BillbyBill_Hist_0607 = "ERP_BillbyBill_Hist_0607";
        public const string ERP_BillbyBill_Hist_0708 = "ERP_BillbyBill_Hist_0708";
        public const string ERP_BillbyBill_Hist_0809 = "ERP_BillbyBill_Hist_0809";
        public const string ERP_BillbyBill_Hist_0910 = "ERP_BillbyBill_Hist_0910";
        public const string ERP_BillbyBill_Hist_1011 = "ERP_BillbyBill_Hist_1011";
        public const string ERP_BillbyBill_Hist_1112 = "ERP_BillbyBill_Hist_1112";
        public const string ERP_BillbyBill_Hist_1213 = "ERP_BillbyBill_Hist_1213";
        public const string ERP_BillbyBill_Hist_1314 = "ERP_BillbyBill_Hist_1314";
        public const string ERP_BillbyBill_Hist_1415 = "ERP_BillbyBill_Hist_1415";
        public const string ERP_BillbyBill_Hist_1516 = "ERP_BillbyBill_Hist_1516";
        public const string ERP_BillbyBill_Hist_1617 = "ERP_BillbyBill_Hist_1617";
        public const string ERP_BillbyBill_Hist_1718 = "ERP_BillbyBill_Hist_1718";
        public const string ERP_BillbyBill_Hist_1819 = "ERP_BillbyBill_Hist_1819";
        public const string ERP_BillbyBill_Hist_1920 = "ERP_BillbyBill_Hist_1920";
        /// <summary>
        /// ERP_BillbyBill0001 to ERP_BillbyBill1920_trihist pair each suffix with a _trihist form,
        /// forty names in all.
        /// </summary>
        public const string ERP_BillbyBill0001 = "ERP_BillbyBill0001";
        public const string ERP_BillbyBill0001_trihist = "ERP_BillbyBill0001_trihist";
        public const string ERP_BillbyBill0102 = "ERP_BillbyBill0102";
        public const string ERP_BillbyBill0102_trihist = "ERP_BillbyBill0102_trihist";
        public const string ERP_BillbyBill0203 = "ERP_BillbyBill0203";
        public const string ERP_BillbyBill0203_trihist = "ERP_BillbyBill0203_trihist";
        public const string ERP_BillbyBill0304 = "ERP_BillbyBill0304";
        public const string ERP_BillbyBill0304_trihist = "ERP_BillbyBill0304_trihist";
        public const string ERP_BillbyBill0405 = "ERP_BillbyBill0405";
        public const string ERP_BillbyBill0405_trihist = "ERP_BillbyBill0405_trihist";
        public const string ERP_BillbyBill0506 = "ERP_BillbyBill0506";
        public const string ERP_BillbyBill0506_trihist = "ERP_BillbyBill0506_trihist";
        public const string ERP_BillbyBill0607 = "ERP_BillbyBill0607";
        public const string ERP_BillbyBill0607_trihist = "ERP_BillbyBill0607_trihist";
        public const string ERP_BillbyBill0708 = "ERP_BillbyBill0708";
        public const string ERP_BillbyBill0708_trihist = "ERP_BillbyBill0708_trihist";
        public const string ERP_BillbyBill0809 = "ERP_BillbyBill0809";
        public const string ERP_BillbyBill0809_trihist = "ERP_BillbyBill0809_trihist";
        public const string ERP_BillbyBill0910 = "ERP_BillbyBill0910";
        public const string ERP_BillbyBill0910_trihist = "ERP_BillbyBill0910_trihist";
        public const string ERP_BillbyBill1011 = "ERP_BillbyBill1011";
        public const string ERP_BillbyBill1011_trihist = "ERP_BillbyBill1011_trihist";
        public const string ERP_BillbyBill1112 = "ERP_BillbyBill1112";
        public const string ERP_BillbyBill1112_trihist = "ERP_BillbyBill1112_trihist";
        public const string ERP_BillbyBill1213 = "ERP_BillbyBill1213";
        public const string ERP_BillbyBill1213_trihist = "ERP_BillbyBill1213_trihist";
        public const string ERP_BillbyBill1314 = "ERP_BillbyBill1314";
        public const string ERP_BillbyBill1314_trihist = "ERP_BillbyBill1314_trihist";
        public const string ERP_BillbyBill1415 = "ERP_BillbyBill1415";
        public const string ERP_BillbyBill1415_trihist = "ERP_BillbyBill1415_trihist";
        public const string ERP_BillbyBill1516 = "ERP_BillbyBill1516";
        public const string ERP_BillbyBill1516_trihist = "ERP_BillbyBill1516_trihist";
        public const string ERP_BillbyBill1617 = "ERP_BillbyBill1617";
        public const string ERP_BillbyBill1617_trihist = "ERP_BillbyBill1617_trihist";
        public const string ERP_BillbyBill1718 = "ERP_BillbyBill1718";
        public const string ERP_BillbyBill1718_trihist = "ERP_BillbyBill1718_trihist";
        public const string ERP_BillbyBill1819 = "ERP_BillbyBill1819";
        public const string ERP_BillbyBill1819_trihist = "ERP_BillbyBill1819_trihist";
        public const string ERP_BillbyBill1920 = "ERP_BillbyBill1920";
        public const string ERP_BillbyBill1920_trihist = "ERP_BillbyBill1920_trihist";
        /// <summary>
        /// ERP_BillTypeMaster is separate from APBILLTYPE. It follows the BillbyBill names because
        /// T ranks after b after Bill.
        /// </summary>
        public const string ERP_BillTypeMaster = "ERP_BillTypeMaster";
        /// <summary>
        /// ERP_BoM and ERP_BoMtr form a pair. ERP_AddBoMtr above carries the same tail with an Add
        /// prefix and is a separate value.
        /// </summary>
        public const string ERP_BoM = "ERP_BoM";
        public const string ERP_BoMtr = "ERP_BoMtr";
        public const string ERP_CCounter = "ERP_CCounter";
        /// <summary>
        /// The three ERP_Cenvat_Adjustment_ names end in RG23A, RG23C and ServiceTax. The two RG23
        /// forms sort A before C, and both come before S.
        /// </summary>
        public const string ERP_Cenvat_Adjustment_RG23A = "ERP_Cenvat_Adjustment_RG23A";
        public const string ERP_Cenvat_Adjustment_RG23C = "ERP_Cenvat_Adjustment_RG23C";
        public const string ERP_Cenvat_Adjustment_ServiceTax = "ERP_Cenvat_Adjustment_ServiceTax";
        public const string ERP_ChangeNumLogInfo = "ERP_ChangeNumLogInfo";
        /// <summary>
        /// ERP_CheckListDetail and ERP_CheckListMaster sort D before M.
        /// </summary>
        public const string ERP_CheckListDetail = "ERP_CheckListDetail";
        public const string ERP_CheckListMaster = "ERP_CheckListMaster";
        /// <summary>
        /// Erp_ChequeSetting uses the Erp prefix casing, and it is part of the value.
        /// </summary>
        public const string Erp_ChequeSetting = "Erp_ChequeSetting";
        public const string ERP_CityMast = "ERP_CityMast";
        public const string ERP_ClassificationMaster = "ERP_ClassificationMaster";
        /// <summary>
        /// The ERP_Client names run ERP_Client, ERP_Client_Agmt_Group_Hist, ERP_Client_Agreement,
        /// ERP_Client_Agreement_Group, ERP_Client_Agreement_Hist, ERP_Client_Delivery and
        /// ERP_ClientContact. Every underscore form comes before ClientContact because the
        /// underscore ranks ahead of C.
        /// </summary>
        public const string ERP_Client = "ERP_Client";
        public const string ERP_Client_Agmt_Group_Hist = "ERP_Client_Agmt_Group_Hist";
        public const string ERP_Client_Agreement = "ERP_Client_Agreement";
        public const string ERP_Client_Agreement_Group = "ERP_Client_Agreement_Group";
        public const string ERP_Client_Agreement_Hist = "ERP_Client_Agreement_Hist";
        public const string ERP_Client_Delivery = "ERP_Client_Delivery";
        public const string ERP_ClientContact = "ERP_ClientContact";
        public const string ERP_CommonContacts = "ERP_CommonContacts";
        /// <summary>
        /// ERP_Company_Counter and ERP_CompanyCounters differ in separator and in the trailing s.
        /// ERP_Company_Counter sorts first because the underscore ranks ahead of letters.
        /// </summary>
        public const string ERP_Company_Counter = "ERP_Company_Counter";
        public const string ERP_CompanyAppliedToServiceTax = "ERP_CompanyAppliedToServiceTax";
        public const string ERP_CompanyCounters = "ERP_CompanyCounters";
        public const string ERP_CompanyWise_Setting = "ERP_CompanyWise_Setting";
        /// <summary>
        /// ERP_Complete_Information, ERP_Complete_PI, ERP_Complete_PO and ERP_Complete_SO share
        /// ERP_Complete_ and sort I, PI, PO, SO.
        /// </summary>
        public const string ERP_Complete_Information = "ERP_Complete_Information";
        public const string ERP_Complete_PI = "ERP_Complete_PI";
        public const string ERP_Complete_PO = "ERP_Complete_PO";
        public const string ERP_Complete_SO = "ERP_Complete_SO";
        /// <summary>
        /// ERP_Component_Category, ERP_ComponentMast and ERP_ComponentTr put the underscore form
        /// first. ERP_Phase_ComponentTr and ERP_ProjectAllComponent are separate values.
        /// </summary>
        public const string ERP_Component_Category = "ERP_Component_Category";
        public const string ERP_ComponentMast = "ERP_ComponentMast";
        public const string ERP_ComponentTr = "ERP_ComponentTr";
        /// <summary>
        /// ERP_CostCenterDocRef has no underscore before its twenty suffixes, 0001 to 1920, and no
        /// trihist forms.
        /// </summary>
        public const string ERP_CostCenterDocRef0001 = "ERP_CostCenterDocRef0001";
        public const string ERP_CostCenterDocRef0102 = "ERP_CostCenterDocRef0102";
        public const string ERP_CostCenterDocRef0203 = "ERP_CostCenterDocRef0203";
        public const string ERP_CostCenterDocRef0304 = "ERP_CostCenterDocRef0304";
        public const string ERP_CostCenterDocRef0405 = "ERP_CostCenterDocRef0405";
        public const string ERP_CostCenterDocRef0506 = "ERP_CostCenterDocRef0506";
        public const string ERP_CostCenterDocRef0607 = "ERP_CostCenterDocRef0607";
        public const string ERP_CostCenterDocRef0708 = "ERP_CostCenterDocRef0708";
        public const string ERP_CostCenterDocRef0809 = "ERP_CostCenterDocRef0809";
        public const string ERP_CostCenterDocRef0910 = "ERP_CostCenterDocRef0910";
        public const string ERP_CostCenterDocRef1011 = "ERP_CostCenterDocRef1011";
        public const string ERP_CostCenterDocRef1112 = "ERP_CostCenterDocRef1112";
        public const string ERP_CostCenterDocRef1213 = "ERP_CostCenterDocRef1213";
        public const string ERP_CostCenterDocRef1314 = "ERP_CostCenterDocRef1314";
        public const string ERP_CostCenterDocRef1415 = "ERP_CostCenterDocRef1415";
        public const string ERP_CostCenterDocRef1516 = "ERP_CostCenterDocRef1516";
        public const string ERP_CostCenterDocRef1617 = "ERP_CostCenterDocRef1617";
        public const string ERP_CostCenterDocRef1718 = "ERP_CostCenterDocRef1718";
        public const string ERP_CostCenterDocRef1819 = "ERP_CostCenterDocRef1819";
        public const string ERP_CostCenterDocRef1920 = "ERP_CostCenterDocRef1920";
        /// <summary>
        /// ERP_CostCenterHistRef follows the same layout as DocRef: twenty suffixes, no separator
        /// before the digits, no trihist forms.
        /// </summary>
        public const string ERP_CostCenterHistRef0001 = "ERP_CostCenterHistRef0001";
        public const string ERP_CostCenterHistRef0102 = "ERP_CostCenterHistRef0102";
        public const string ERP_CostCenterHistRef0203 = "ERP_CostCenterHistRef0203";
        public const string ERP_CostCenterHistRef0304 = "ERP_CostCenterHistRef0304";
        public const string ERP_CostCenterHistRef0405 = "ERP_CostCenterHistRef0405";
        public const string ERP_CostCenterHistRef0506 = "ERP_CostCenterHistRef0506";
        public const string ERP_CostCenterHistRef0607 = "ERP_CostCenterHistRef0607";
        public const string ERP_CostCenterHistRef0708 = "ERP_CostCenterHistRef0708";
        public const string ERP_CostCenterHistRef0809 = "ERP_CostCenterHistRef0809";
        public const string ERP_CostCenterHistRef0910 = "ERP_CostCenterHistRef0910";
        public const string ERP_CostCenterHistRef1011 = "ERP_CostCenterHistRef1011";
        public const string ERP_CostCenterHistRef1112 = "ERP_CostCenterHistRef1112";
        public const string ERP_CostCenterHistRef1213 = "ERP_CostCenterHistRef1213";
        public const string ERP_CostCenterHistRef1314 = "ERP_CostCenterHistRef1314";
        public const string ERP_CostCenterHistRef1415 = "ERP_CostCenterHistRef1415";
        public const string ERP_CostCenterHistRef1516 = "ERP_CostCenterHistRef1516";
        public const string ERP_CostCenterHistRef1617 = "ERP_CostCenterHistRef1617";
        public const string ERP_CostCenterHistRef1718 = "ERP_CostCenterHistRef1718";
        public const string ERP_CostCenterHistRef1819 = "ERP_CostCenterHistRef1819";
        public const string ERP_CostCenterHistRef1920 = "ERP_CostCenterHistRef1920";
        /// <summary>
        /// ERP_CostCenterMast sits between the HistRef and Ref series because M falls between H and
        /// R.
        /// </summary>
        public const string ERP_CostCenterMast = "ERP_CostCenterMast";
        /// <summary>
        /// ERP_CostCenterRef0001 to ERP_CostCenterRef1920_trihist pair each suffix with a _trihist
        /// form, forty names.
        /// </summary>
        public const string ERP_CostCenterRef0001 = "ERP_CostCenterRef0001";
        public const string ERP_CostCenterRef0001_trihist = "ERP_CostCenterRef0001_trihist";
        public const string ERP_CostCenterRef0102 = "ERP_CostCenterRef0102";
        public const string ERP_CostCenterRef0102_trihist = "ERP_CostCenterRef0102_trihist";
        public const string ERP_CostCenterRef0203 = "ERP_CostCenterRef0203";
        public const string ERP_CostCenterRef0203_trihist = "ERP_CostCenterRef0203_trihist";
        public const string ERP_CostCenterRef0304 = "ERP_CostCenterRef0304";
        public const string ERP_CostCenterRef0304_trihist = "ERP_CostCenterRef0304_trihist";
        public const string ERP_CostCenterRef0405 = "ERP_CostCenterRef0405";
        public const string ERP_CostCenterRef0405_trihist = "ERP_CostCenterRef0405_trihist";
        public const string ERP_CostCenterRef0506 = "ERP_CostCenterRef0506";
        public const string ERP_CostCenterRef0506_trihist = "ERP_CostCenterRef0506_trihist";
        public const string ERP_CostCenterRef0607 = "ERP_CostCenterRef0607";
        public const string ERP_CostCenterRef0607_trihist = "ERP_CostCenterRef0607_trihist";
        public const string ERP_CostCenterRef0708 = "ERP_CostCenterRef0708";
        public const string ERP_CostCenterRef0708_trihist = "ERP_CostCenterRef0708_trihist";
        public const string ERP_CostCenterRef0809 = "ERP_CostCenterRef0809";
        public const string ERP_CostCenterRef0809_trihist = "ERP_CostCenterRef0809_trihist";
        public const string ERP_CostCenterRef0910 = "ERP_CostCenterRef0910";
        public const string ERP_CostCenterRef0910_trihist = "ERP_CostCenterRef0910_trihist";
        public const string ERP_CostCenterRef1011 = "ERP_CostCenterRef1011";
        public const string ERP_CostCenterRef1011_trihist = "ERP_CostCenterRef1011_trihist";
        public const string ERP_CostCenterRef1112 = "ERP_CostCenterRef1112";
        public const string ERP_CostCenterRef1112_trihist = "ERP_CostCenterRef1112_trihist";
        public const string ERP_CostCenterRef1213 = "ERP_CostCenterRef1213";
        public const string ERP_CostCenterRef1213_trihist = "ERP_CostCenterRef1213_trihist";
        public const string ERP_CostCenterRef1314 = "ERP_CostCenterRef1314";
        public const string ERP_CostCenterRef1314_trihist = "ERP_CostCenterRef1314_trihist";
        public const string ERP_CostCenterRef1415 = "ERP_CostCenterRef1415";
        public const string ERP_CostCenterRef1415_trihist = "ERP_CostCenterRef1415_trihist";
        public const string ERP_CostCenterRef1516 = "ERP_CostCenterRef1516";
        public const string ERP_CostCenterRef1516_trihist = "ERP_CostCenterRef1516_trihist";
        public const string ERP_CostCenterRef1617 = "ERP_CostCenterRef1617";
        public const string ERP_CostCenterRef1617_trihist = "ERP_CostCenterRef1617_trihist";
        public const string ERP_CostCenterRef1718 = "ERP_CostCenterRef1718";
        public const string ERP_CostCenterRef1718_trihist = "ERP_CostCenterRef1718_trihist";
        public const string ERP_CostCenterRef1819 = "ERP_CostCenterRef1819";
        public const string ERP_CostCenterRef1819_trihist = "ERP_CostCenterRef1819_trihist";
        public const string ERP_CostCenterRef1920 = "ERP_CostCenterRef1920";
        public const string ERP_CostCenterRef1920_trihist = "ERP_CostCenterRef1920_trihist";
        /// <summary>
        /// ERP_Counter_Sale_Setting is separate from ERP_SaleSetting and ERP_CCounter.
        /// </summary>
        public const string ERP_Counter_Sale_Setting = "ERP_Counter_Sale_Setting";
        public const string ERP_CountryMast = "ERP_CountryMast";
        /// <summary>
        /// The ERP_CRM_ names begin here. ERP_CRM_AdvertisementMaster follows ERP_CountryMast
        /// because o ranks ahead of r after C, with case ignored.
        /// </summary>
        public const string ERP_CRM_AdvertisementMaster = "ERP_CRM_AdvertisementMaster";
        /// <summary>
        /// ERP_CRM_Enquiry, ERP_CRM_EnquiryHist, ERP_CRM_EnquirySource and ERP_CRM_EnquiryTr sort
        /// by the letter after Enquiry: H, S, T.
        /// </summary>
        public const string ERP_CRM_Enquiry = "ERP_CRM_Enquiry";
        public const string ERP_CRM_EnquiryHist = "ERP_CRM_EnquiryHist";
        public const string ERP_CRM_EnquirySource = "ERP_CRM_EnquirySource";
        public const string ERP_CRM_EnquiryTr = "ERP_CRM_EnquiryTr";
        /// <summary>
        /// ERP_CRM_EnquirytrAttribute1 to 8 each have a Hist form directly after them, sixteen
        /// names in all. Enquirytr here is spelled with a lower-case tr, unlike ERP_CRM_EnquiryTr
        /// above.
        /// </summary>
        public const string ERP_CRM_EnquirytrAttribute1 = "ERP_CRM_EnquirytrAttribute1";
        public const string ERP_CRM_EnquirytrAttribute1Hist = "ERP_CRM_EnquirytrAttribute1Hist";
        public const string ERP_CRM_EnquirytrAttribute2 = "ERP_CRM_EnquirytrAttribute2";
        public const string ERP_CRM_EnquirytrAttribute2Hist = "ERP_CRM_EnquirytrAttribute2Hist";
        public const string ERP_CRM_EnquirytrAttribute3 = "ERP_CRM_EnquirytrAttribute3";
        public const string ERP_CRM_EnquirytrAttribute3Hist = "ERP_CRM_EnquirytrAttribute3Hist";
        public const string ERP_CRM_EnquirytrAttribute4 = "ERP_CRM_EnquirytrAttribute4";
        public const string ERP_CRM_EnquirytrAttribute4Hist = "ERP_CRM_EnquirytrAttribute4Hist";
        public const string ERP_CRM_EnquirytrAttribute5 = "ERP_CRM_EnquirytrAttribute5";
        public const string ERP_CRM_EnquirytrAttribute5Hist = "ERP_CRM_EnquirytrAttribute5Hist";
        public const string ERP_CRM_EnquirytrAttribute6 = "ERP_CRM_EnquirytrAttribute6";
        public const string ERP_CRM_EnquirytrAttribute6Hist = "ERP_CRM_EnquirytrAttribute6Hist";
        public const string ERP_CRM_EnquirytrAttribute7 = "ERP_CRM_EnquirytrAttribute7";
        public const string ERP_CRM_EnquirytrAttribute7Hist = "ERP_CRM_EnquirytrAttribute7Hist";
        public const string ERP_CRM_EnquirytrAttribute8 = "ERP_CRM_EnquirytrAttribute8";
        public const string ERP_CRM_EnquirytrAttribute8Hist = "ERP_CRM_EnquirytrAttribute8Hist";
        /// <summary>
        /// ERP_CRM_EnquiryTrHist sorts after EnquirytrAttribute8Hist because, once case is ignored,
        /// h ranks after a. It sorts before EnquirytrItemAttribute1 because h ranks before i.
        /// </summary>
        public const string ERP_CRM_EnquiryTrHist = "ERP_CRM_EnquiryTrHist";
        /// <summary>
        /// ERP_CRM_EnquirytrItemAttribute1 to 8 have no Hist forms, unlike the eight
        /// EnquirytrAttribute names above.
        /// </summary>
        public const string ERP_CRM_EnquirytrItemAttribute1 = "ERP_CRM_EnquirytrItemAttribute1";
        public const string ERP_CRM_EnquirytrItemAttribute2 = "ERP_CRM_EnquirytrItemAttribute2";
        public const string ERP_CRM_EnquirytrItemAttribute3 = "ERP_CRM_EnquirytrItemAttribute3";
        public const string ERP_CRM_EnquirytrItemAttribute4 = "ERP_CRM_EnquirytrItemAttribute4";
        public const string ERP_CRM_EnquirytrItemAttribute5 = "ERP_CRM_EnquirytrItemAttribute5";
        public const string ERP_CRM_EnquirytrItemAttribute6 = "ERP_CRM_EnquirytrItemAttribute6";
        public const string ERP_CRM_EnquirytrItemAttribute7 = "ERP_CRM_EnquirytrItemAttribute7";
        public const string ERP_CRM_EnquirytrItemAttribute8 = "ERP_CRM_EnquirytrItemAttribute8";
        public const string ERP_CRM_EnquiryType = "ERP_CRM_EnquiryType";
        public const string ERP_CRM_NewsPaperMaster = "ERP_CRM_NewsPaperMaster";
        /// <summary>
        /// ERP_CRM_Offer, ERP_CRM_OfferHist, ERP_CRM_OfferTr and ERP_CRM_OfferTrHist follow a base
        /// name, Hist, Tr and TrHist layout, sorted in that order.
        /// </summary>
        public const string ERP_CRM_Offer = "ERP_CRM_Offer";
        public const string ERP_CRM_OfferHist = "ERP_CRM_OfferHist";
        public const string ERP_CRM_OfferTr = "ERP_CRM_OfferTr";
        public const string ERP_CRM_OfferTrHist = "ERP_CRM_OfferTrHist";
        public const string ERP_CRM_Outcome = "ERP_CRM_Outcome";
        /// <summary>
        /// ERP_Currency_Mast has an underscore before Mast, unlike Ap_CurrencyMast. The two are
        /// separate values.
        /// </summary>
        public const string ERP_Currency_Mast = "ERP_Currency_Mast";
        /// <summary>
        /// Erp_Custom_PrintSetting and Erp_Custom_PrintSettingtr use the Erp casing. printset and
        /// prntset further down are separate values.
        /// </summary>
        public const string Erp_Custom_PrintSetting = "Erp_Custom_PrintSetting";
        public const string Erp_Custom_PrintSettingtr = "Erp_Custom_PrintSettingtr";
        public const string ERP_Daily_Mail_Details = "ERP_Daily_Mail_Details";
        public const string ERP_DailyMailSetting = "ERP_DailyMailSetting";
        /// <summary>
        /// ERP_Dash_Cont_User_Sett and ERP_Dash_Controls_List share ERP_Dash_Cont. After Cont the
        /// underscore ranks ahead of r, so the first sorts first.
        /// </summary>
        public const string ERP_Dash_Cont_User_Sett = "ERP_Dash_Cont_User_Sett";
        public const string ERP_Dash_Controls_List = "ERP_Dash_Controls_List";
        public const string ERP_DeliveryTerm_Mast = "ERP_DeliveryTerm_Mast";
        /// <summary>
        /// The ERP_DeptConsumption_ names follow a six-part layout: Doc, DocTR, Hist, HistTR, M,
        /// MTR. ERP_ForeCast_ uses the same layout but writes HistTr with a lower-case r.
        /// </summary>
        public const string ERP_DeptConsumption_Doc = "ERP_DeptConsumption_Doc";
        public const string ERP_DeptConsumption_DocTR = "ERP_DeptConsumption_DocTR";
        public const string ERP_DeptConsumption_Hist = "ERP_DeptConsumption_Hist";
        public const string ERP_DeptConsumption_HistTR = "ERP_DeptConsumption_HistTR";
        public const string ERP_DeptConsumption_M = "ERP_DeptConsumption_M";
        public const string ERP_DeptConsumption_MTR = "ERP_DeptConsumption_MTR";
        /// <summary>
        /// ERP_Despatch_Inst, ERP_DespatchInstruction and ERP_DespatchInstructiontr sort underscore
        /// first. ERP_Doc_DespatchInstruction and its _Hist and tr forms put Doc_ ahead of the stem
        /// instead.
        /// </summary>
        public const string ERP_Despatch_Inst = "ERP_Despatch_Inst";
        public const string ERP_DespatchInstruction = "ERP_DespatchInstruction";
        public const string ERP_DespatchInstructiontr = "ERP_DespatchInstructiontr";
        public const string ERP_DistrictMaster = "ERP_DistrictMaster";
        /// <summary>
        /// The ERP_Doc_ names place Doc_ right after ERP_ and add _Hist at the end.
        /// DespatchInstruction, OrderExeSchedule, Qu and SalesOrder each come as four names: base,
        /// _Hist, tr and tr_Hist.
        /// </summary>
        public const string ERP_Doc_DespatchInstruction = "ERP_Doc_DespatchInstruction";
        public const string ERP_Doc_DespatchInstruction_Hist = "ERP_Doc_DespatchInstruction_Hist";
        public const string ERP_Doc_DespatchInstructiontr = "ERP_Doc_DespatchInstructiontr";
        public const string ERP_Doc_DespatchInstructiontr_Hist = "ERP_Doc_DespatchInstructiontr_Hist";
        public const string ERP_Doc_OrderExeSchedule = "ERP_Doc_OrderExeSchedule";
        public const string ERP_Doc_OrderExeSchedule_Hist = "ERP_Doc_OrderExeSchedule_Hist";
        public const string ERP_Doc_OrderExeScheduletr = "ERP_Doc_OrderExeScheduletr";
        public const string ERP_Doc_OrderExeScheduletr_Hist = "ERP_Doc_OrderExeScheduletr_Hist";
        /// <summary>
        /// ERP_Doc_PLA has no _Hist or tr form. ERP_PLA and ERP_PLA_New further down are separate
        /// values.
        /// </summary>
        public const string ERP_Doc_PLA = "ERP_Doc_PLA";
        public const string ERP_Doc_Qu = "ERP_Doc_Qu";
        public const string ERP_Doc_Qu_Hist = "ERP_Doc_Qu_Hist";
        public const string ERP_Doc_Qutr = "ERP_Doc_Qutr";
        public const string ERP_Doc_Qutr_Hist = "ERP_Doc_Qutr_Hist";
        public const string ERP_Doc_SalesOrder = "ERP_Doc_SalesOrder";
        public const string ERP_Doc_SalesOrder_Hist = "ERP_Doc_SalesOrder_Hist";
        public const string ERP_Doc_SalesOrdertr = "ERP_Doc_SalesOrdertr";
        public const string ERP_Doc_SalesOrdertr_Hist = "ERP_Doc_SalesOrdertr_Hist";
        public const string ERP_EntryForm = "ERP_EntryForm";
        public const string ERP_Excise_Category = "ERP_Excise_Category";
        public const string ERP_FA_FixedAssets = "ERP_FA_FixedAssets";
        /// <summary>
        /// ERP_FlexGridLayout and FlexGridLayOut differ in prefix and in the case of the O in Out.
        /// Grid_Layout, ERP_Grid_LayoutNew and ERP_GridView are separate layout names.
        /// </summary>
        public const string ERP_FlexGridLayout = "ERP_FlexGridLayout";
        /// <summary>
        /// ERP_ForeCast_ repeats the six-part layout of ERP_DeptConsumption_, but with HistTr in
        /// mixed case. A name built from the DeptConsumption spelling, ERP_ForeCast_HistTR, would
        /// match no constant here.
        /// </summary>
        public const string ERP_ForeCast_Doc = "ERP_ForeCast_Doc";
        public const string ERP_ForeCast_DocTR = "ERP_ForeCast_DocTR";
        public const string ERP_ForeCast_Hist = "ERP_ForeCast_Hist";
        public const string ERP_ForeCast_HistTr = "ERP_ForeCast_HistTr";
        public const string ERP_ForeCast_M = "ERP_ForeCast_M";
        public const string ERP_ForeCast_MTR = "ERP_ForeCast_MTR";
        /// <summary>
        /// ERP_FormSize and ERP_ReportSize share the Size tail and are separate values.
        /// </summary>
        public const string ERP_FormSize = "ERP_FormSize";
        public const string ERP_Freight_Forward = "ERP_Freight_Forward";
        /// <summary>
        /// ERP_GoodClassification and ERP_GoodsClasstr differ by the s after Good. They sort with
        /// the shorter stem first because C ranks ahead of s.
        /// </summary>
        public const string ERP_GoodClassification = "ERP_GoodClassification";
        public const string ERP_GoodsClasstr = "ERP_GoodsClasstr";
        /// <summary>
        /// ERP_Grid_LayoutNew, ERP_GridColFocus and ERP_GridView put the underscore form first,
        /// then C before V.
        /// </summary>
        public const string ERP_Grid_LayoutNew = "ERP_Grid_LayoutNew";
        public const string ERP_GridColFocus = "ERP_GridColFocus";
        public const string ERP_GridView = "ERP_GridView";
        public const string ERP_Group_MaxDisc = "ERP_Group_MaxDisc";
        /// <summary>
        /// ERP_GroupAttributes comes first, then ERP_GroupAttributesMaster1 to 10 sorted as text:
        /// 1, 10, 2, 3 and so on to 9, because the character 0 in 10 ranks ahead of the end of
        /// nothing only after 1 matches. A caller must not read position as the number.
        /// </summary>
        public const string ERP_GroupAttributes = "ERP_GroupAttributes";
        public const string ERP_GroupAttributesMaster1 = "ERP_GroupAttributesMaster1";
        public const string ERP_GroupAttributesMaster10 = "ERP_GroupAttributesMaster10";
        public const string ERP_GroupAttributesMaster2 = "ERP_GroupAttributesMaster2";
        public const string ERP_GroupAttributesMaster3 = "ERP_GroupAttributesMaster3";
        public const string ERP_GroupAttributesMaster4 = "ERP_GroupAttributesMaster4";
        public const string ERP_GroupAttributesMaster5 = "ERP_GroupAttributesMaster5";
        public const string ERP_GroupAttributesMaster6 = "ERP_GroupAttributesMaster6";
        public const string ERP_GroupAttributesMaster7 = "ERP_GroupAttributesMaster7";
        public const string ERP_GroupAttributesMaster8 = "ERP_GroupAttributesMaster8";
        public const string ERP_GroupAttributesMaster9 = "ERP_GroupAttributesMaster9";
        /// <summary>
        /// ERP_GroupRole, ERP_GrpTaskRole and ERP_TaskRoleMast each name a different table. Grp and
        /// Group are different spellings, so they sort apart, with o before r.
        /// </summary>
        public const string ERP_GroupRole = "ERP_GroupRole";
        public const string ERP_GrpTaskRole = "ERP_GrpTaskRole";
        /// <summary>
        /// ERP_IGRP_Mendatory spells its word Mendatory, as does ERP_MendatoryFiels. mandatoryflds
        /// and the other mandatory names use a different spelling and are separate values.
        /// </summary>
        public const string ERP_IGRP_Mendatory = "ERP_IGRP_Mendatory";
        /// <summary>
        /// ERP_IndCat and ERP_NonIndCat share IndCat, but the Non prefix moves the second one to
        /// the N names.
        /// </summary>
        public const string ERP_IndCat = "ERP_IndCat";
        /// <summary>
        /// ERP_InterCompanyPost_Mast_ pairs each of the twenty suffixes, 0001 to 1920, with a
        /// _trihist form, forty names. An underscore sits before the digits.
        /// </summary>
        public const string ERP_InterCompanyPost_Mast_0001 = "ERP_InterCompanyPost_Mast_0001";
        public const string ERP_InterCompanyPost_Mast_0001_trihist = "ERP_InterCompanyPost_Mast_0001_trihist";
        public const string ERP_InterCompanyPost_Mast_0102 = "ERP_InterCompanyPost_Mast_0102";
        public const string ERP_InterCompanyPost_Mast_0102_trihist = "ERP_InterCompanyPost_Mast_0102_trihist";
        public const string ERP_InterCompanyPost_Mast_0203 = "ERP_InterCompanyPost_Mast_0203";
        public const string ERP_InterCompanyPost_Mast_0203_trihist = "ERP_InterCompanyPost_Mast_0203_trihist";
        public const string ERP_InterCompanyPost_Mast_0304 = "ERP_InterCompanyPost_Mast_0304";
        public const string ERP_InterCompanyPost_Mast_0304_trihist = "ERP_InterCompanyPost_Mast_0304_trihist";
        public const string ERP_InterCompanyPost_Mast_0405 = "ERP_InterCompanyPost_Mast_0405";
        public const string ERP_InterCompanyPost_Mast_0405_trihist = "ERP_InterCompanyPost_Mast_0405_trihist";
        public const string ERP_InterCompanyPost_Mast_0506 = "ERP_InterCompanyPost_Mast_0506";
        public const string ERP_InterCompanyPost_Mast_0506_trihist = "ERP_InterCompanyPost_Mast_0506_trihist";
        public const string ERP_InterCompanyPost_Mast_0607 = "ERP_InterCompanyPost_Mast_0607";
        public const string ERP_InterCompanyPost_Mast_0607_trihist = "ERP_InterCompanyPost_Mast_0607_trihist";
        public const string ERP_InterCompanyPost_Mast_0708 = "ERP_InterCompanyPost_Mast_0708";
        public const string ERP_InterCompanyPost_Mast_0708_trihist = "ERP_InterCompanyPost_Mast_0708_trihist";
        public const string ERP_InterCompanyPost_Mast_0809 = "ERP_InterCompanyPost_Mast_0809";
        public const string ERP_InterCompanyPost_Mast_0809_trihist = "ERP_InterCompanyPost_Mast_0809_trihist";
        public const string ERP_InterCompanyPost_Mast_0910 = "ERP_InterCompanyPost_Mast_0910";
        public const string ERP_InterCompanyPost_Mast_0910_trihist = "ERP_InterCompanyPost_Mast_0910_trihist";
        public const string ERP_InterCompanyPost_Mast_1011 = "ERP_InterCompanyPost_Mast_1011";
        public const string ERP_InterCompanyPost_Mast_1011_trihist = "ERP_InterCompanyPost_Mast_1011_trihist";
        public const string ERP_InterCompanyPost_Mast_1112 = "ERP_InterCompanyPost_Mast_1112";
        public const string ERP_InterCompanyPost_Mast_1112_trihist = "ERP_InterCompanyPost_Mast_1112_trihist";
        public const string ERP_InterCompanyPost_Mast_1213 = "ERP_InterCompanyPost_Mast_1213";
        public const string ERP_InterCompanyPost_Mast_1213_trihist = "ERP_InterCompanyPost_Mast_1213_trihist";
        public const string ERP_InterCompanyPost_Mast_1314 = "ERP_InterCompanyPost_Mast_1314";
        public const string ERP_InterCompanyPost_Mast_1314_trihist = "ERP_InterCompanyPost_Mast_1314_trihist";
        public const string ERP_InterCompanyPost_Mast_1415 = "ERP_InterCompanyPost_Mast_1415";
        public const string ERP_InterCompanyPost_Mast_1415_trihist = "ERP_InterCompanyPost_Mast_1415_trihist";
        public const string ERP_InterCompanyPost_Mast_1516 = "ERP_InterCompanyPost_Mast_1516";
        public const string ERP_InterCompanyPost_Mast_1516_trihist = "ERP_InterCompanyPost_Mast_1516_trihist";
        public const string ERP_InterCompanyPost_Mast_1617 = "ERP_InterCompanyPost_Mast_1617";
        public const string ERP_InterCompanyPost_Mast_1617_trihist = "ERP_InterCompanyPost_Mast_1617_trihist";
        public const string ERP_InterCompanyPost_Mast_1718 = "ERP_InterCompanyPost_Mast_1718";
        public const string ERP_InterCompanyPost_Mast_1718_trihist = "ERP_InterCompanyPost_Mast_1718_trihist";
        public const string ERP_InterCompanyPost_Mast_1819 = "ERP_InterCompanyPost_Mast_1819";
        public const string ERP_InterCompanyPost_Mast_1819_trihist = "ERP_InterCompanyPost_Mast_1819_trihist";
        public const string ERP_InterCompanyPost_Mast_1920 = "ERP_InterCompanyPost_Mast_1920";
        public const string ERP_InterCompanyPost_Mast_1920_trihist = "ERP_InterCompanyPost_Mast_1920_trihist";
        /// <summary>
        /// ERP_InterCompanyPost_Tr_ has the same forty-name layout as the Mast_ series above. It
        /// follows that series because T ranks after M.
        /// </summary>
        public const string ERP_InterCompanyPost_Tr_0001 = "ERP_InterCompanyPost_Tr_0001";
        public const string ERP_InterCompanyPost_Tr_0001_trihist = "ERP_InterCompanyPost_Tr_0001_trihist";
        public const string ERP_InterCompanyPost_Tr_0102 = "ERP_InterCompanyPost_Tr_0102";
        public const string ERP_InterCompanyPost_Tr_0102_trihist = "ERP_InterCompanyPost_Tr_0102_trihist";
        public const string ERP_InterCompanyPost_Tr_0203 = "ERP_InterCompanyPost_Tr_0203";
        public const string ERP_InterCompanyPost_Tr_0203_trihist = "ERP_InterCompanyPost_Tr_0203_trihist";
        public const string ERP_InterCompanyPost_Tr_0304 = "ERP_InterCompanyPost_Tr_0304";
        public const string ERP_InterCompanyPost_Tr_0304_trihist = "ERP_InterCompanyPost_Tr_0304_trihist";
        public const string ERP_InterCompanyPost_Tr_0405 = "ERP_InterCompanyPost_Tr_0405";
        public const string ERP_InterCompanyPost_Tr_0405_trihist = "ERP_InterCompanyPost_Tr_0405_trihist";
        public const string ERP_InterCompanyPost_Tr_0506 = "ERP_InterCompanyPost_Tr_0506";
        public const string ERP_InterCompanyPost_Tr_0506_trihist = "ERP_InterCompanyPost_Tr_0506_trihist";
        public const string ERP_InterCompanyPost_Tr_0607 = "ERP_InterCompanyPost_Tr_0607";
        public const string ERP_InterCompanyPost_Tr_0607_trihist = "ERP_InterCompanyPost_Tr_0607_trihist";
        public const string ERP_InterCompanyPost_Tr_0708 = "ERP_InterCompanyPost_Tr_0708";
        public const string ERP_InterCompanyPost_Tr_0708_trihist = "ERP_InterCompanyPost_Tr_0708_trihist";
        public const string ERP_InterCompanyPost_Tr_0809 = "ERP_InterCompanyPost_Tr_0809";
        public const string ERP_InterCompanyPost_Tr_0809_trihist = "ERP_InterCompanyPost_Tr_0809_trihist";
        public const string ERP_InterCompanyPost_Tr_0910 = "ERP_InterCompanyPost_Tr_0910";
        public const string ERP_InterCompanyPost_Tr_0910_trihist = "ERP_InterCompanyPost_Tr_0910_trihist";
        public const string ERP_InterCompanyPost_Tr_1011 = "ERP_InterCompanyPost_Tr_1011";
        public const string ERP_InterCompanyPost_Tr_1011_trihist = "ERP_InterCompanyPost_Tr_1011_trihist";
        public const string ERP_InterCompanyPost_Tr_1112 = "ERP_InterCompanyPost_Tr_1112";
        public const string ERP_InterCompanyPost_Tr_1112_trihist = "ERP_InterCompanyPost_Tr_1112_trihist";
        public const string ERP_InterCompanyPost_Tr_1213 = "ERP_InterCompanyPost_Tr_1213";
        public const string ERP_InterCompanyPost_Tr_1213_trihist = "ERP_InterCompanyPost_Tr_1213_trihist";
        public const string ERP_InterCompanyPost_Tr_1314 = "ERP_InterCompanyPost_Tr_1314";
        public const string ERP_InterCompanyPost_Tr_1314_trihist = "ERP_InterCompanyPost_Tr_1314_trihist";
        public const string ERP_InterCompanyPost_Tr_1415 = "ERP_InterCompanyPost_Tr_1415";
        public const string ERP_InterCompanyPost_Tr_1415_trihist = "ERP_InterCompanyPost_Tr_1415_trihist";
        public const string ERP_InterCompanyPost_Tr_1516 = "ERP_InterCompanyPost_Tr_1516";
        public const string ERP_InterCompanyPost_Tr_1516_trihist = "ERP_InterCompanyPost_Tr_1516_trihist";
        public const string ERP_InterCompanyPost_Tr_1617 = "ERP_InterCompanyPost_Tr_1617";
        public const string ERP_InterCompanyPost_Tr_1617_trihist = "ERP_InterCompanyPost_Tr_1617_trihist";
        public const string ERP_InterCompanyPost_Tr_1718 = "ERP_InterCompanyPost_Tr_1718";
        public const string ERP_InterCompanyPost_Tr_1718_trihist = "ERP_InterCompanyPost_Tr_1718_trihist";
        public const string ERP_InterCompanyPost_Tr_1819 = "ERP_InterCompanyPost_Tr_1819";
        public const string ERP_InterCompanyPost_Tr_1819_trihist = "ERP_InterCompanyPost_Tr_1819_trihist";
        public const string ERP_InterCompanyPost_Tr_1920 = "ERP_InterCompanyPost_Tr_1920";
        public const string ERP_InterCompanyPost_Tr_1920_trihist = "ERP_InterCompanyPost_Tr_1920_trihist";
        /// <summary>
        /// ERP_Item_Balance opens the item names. The underscore after Item places every ERP_Item_
        /// name ahead of ERP_ItemAttributes.
        /// </summary>
        public const string ERP_Item_Balance = "ERP_Item_Balance";
        /// <summary>
        /// Erp_Item_GenericMaster uses the Erp casing, while ERP_Item_Generictr uses ERP. The pair
        /// therefore differs in prefix case as well as tail, and GenericMast further down is a
        /// separate value.
        /// </summary>
        public const string Erp_Item_GenericMaster = "Erp_Item_GenericMaster";
        public const string ERP_Item_Generictr = "ERP_Item_Generictr";
        public const string Erp_Item_Image = "Erp_Item_Image";
        public const string ERP_Item_Prod_Stages = "ERP_Item_Prod_Stages";
        /// <summary>
        /// ERP_ItemAttributes and ERP_ItemAttributesMaster1 to 10 sort as text, 1, 10, 2 and so on
        /// to 9, the same as the group attribute masters.
        /// </summary>
        public const string ERP_ItemAttributes = "ERP_ItemAttributes";
        public const string ERP_ItemAttributesMaster1 = "ERP_ItemAttributesMaster1";
        public const string ERP_ItemAttributesMaster10 = "ERP_ItemAttributesMaster10";
        public const string ERP_ItemAttributesMaster2 = "ERP_ItemAttributesMaster2";
        public const string ERP_ItemAttributesMaster3 = "ERP_ItemAttributesMaster3";
        public const string ERP_ItemAttributesMaster4 = "ERP_ItemAttributesMaster4";
        public const string ERP_ItemAttributesMaster5 = "ERP_ItemAttributesMaster5";
        public const string ERP_ItemAttributesMaster6 = "ERP_ItemAttributesMaster6";
        public const string ERP_ItemAttributesMaster7 = "ERP_ItemAttributesMaster7";
        public const string ERP_ItemAttributesMaster8 = "ERP_ItemAttributesMaster8";
        public const string ERP_ItemAttributesMaster9 = "ERP_ItemAttributesMaster9";
        /// <summary>
        /// ERP_ItemDescMaster, ERP_ItemLocation, ERP_ItemMaster_hist, ERP_ItemSubDescription1 and
        /// 2, ERP_Itemtr_Rate and ERP_ItemType sort D, L, M, S, t, T with case ignored. Itemtr_Rate
        /// comes before ItemType because, after Item, tr is compared with Ty and r ranks ahead of
        /// y.
        /// </summary>
        public const string ERP_ItemDescMaster = "ERP_ItemDescMaster";
        public const string ERP_ItemLocation = "ERP_ItemLocation";
        /// <summary>
        /// ERP_ItemMaster_hist ends in lower-case _hist. Other names here end in _Hist or Hist, and
        /// under ordinal comparison the case is part of the value.
        /// </summary>
        public const string ERP_ItemMaster_hist = "ERP_ItemMaster_hist";
        public const string ERP_ItemSubDescription1 = "ERP_ItemSubDescription1";
        public const string ERP_ItemSubDescription2 = "ERP_ItemSubDescription2";
        public const string ERP_Itemtr_Rate = "ERP_Itemtr_Rate";
        public const string ERP_ItemType = "ERP_ItemType";
        /// <summary>
        /// The ERP_Job_ names spell out _History, not _Hist: ERP_Job_Doc, _Doc_Tr, _History,
        /// _History_Tr, then the Invent forms, ERP_Job_M and ERP_Job_Tr. ERP_Job_Invent_History_tr
        /// ends in lower-case tr, unlike ERP_Job_History_Tr.
        /// </summary>
        public const string ERP_Job_Doc = "ERP_Job_Doc";
        public const string ERP_Job_Doc_Tr = "ERP_Job_Doc_Tr";
        public const string ERP_Job_History = "ERP_Job_History";
        public const string ERP_Job_History_Tr = "ERP_Job_History_Tr";
        public const string ERP_Job_Invent_Doc = "ERP_Job_Invent_Doc";
        public const string ERP_Job_Invent_Doc_Tr = "ERP_Job_Invent_Doc_Tr";
        public const string ERP_Job_Invent_History = "ERP_Job_Invent_History";
        public const string ERP_Job_Invent_History_tr = "ERP_Job_Invent_History_tr";
        public const string ERP_Job_Invent_M = "ERP_Job_Invent_M";
        public const string ERP_Job_Invent_Tr = "ERP_Job_Invent_Tr";
        public const string ERP_Job_M = "ERP_Job_M";
        public const string ERP_Job_Tr = "ERP_Job_Tr";
        /// <summary>
        /// ERP_JobCard_ has five stems, AddItem, AddOPItem, Machine, SAddItem and Stages, each with
        /// a base, _Doc and _Hist form, fifteen names. They follow ERP_Job_Tr because the
        /// underscore in Job_ ranks ahead of the C of JobCard.
        /// </summary>
        public const string ERP_JobCard_AddItem = "ERP_JobCard_AddItem";
        public const string ERP_JobCard_AddItem_Doc = "ERP_JobCard_AddItem_Doc";
        public const string ERP_JobCard_AddItem_Hist = "ERP_JobCard_AddItem_Hist";
        public const string ERP_JobCard_AddOPItem = "ERP_JobCard_AddOPItem";
        public const string ERP_JobCard_AddOPItem_Doc = "ERP_JobCard_AddOPItem_Doc";
        public const string ERP_JobCard_AddOPItem_Hist = "ERP_JobCard_AddOPItem_Hist";
        public const string ERP_JobCard_Machine = "ERP_JobCard_Machine";
        public const string ERP_JobCard_Machine_Doc = "ERP_JobCard_Machine_Doc";
        public const string ERP_JobCard_Machine_Hist = "ERP_JobCard_Machine_Hist";
        public const string ERP_JobCard_SAddItem = "ERP_JobCard_SAddItem";
        public const string ERP_JobCard_SAddItem_Doc = "ERP_JobCard_SAddItem_Doc";
        public const string ERP_JobCard_SAddItem_Hist = "ERP_JobCard_SAddItem_Hist";
        public const string ERP_JobCard_Stages = "ERP_JobCard_Stages";
        public const string ERP_JobCard_Stages_Doc = "ERP_JobCard_Stages_Doc";
        public const string ERP_JobCard_Stages_Hist = "ERP_JobCard_Stages_Hist";
        /// <summary>
        /// ERP_JobConsumDocTR puts Doc before TR, while ERP_JobConsumTRHist puts Hist after TR. The
        /// placement of that fragment differs within one family.
        /// </summary>
        public const string ERP_JobConsumDocTR = "ERP_JobConsumDocTR";
        public const string ERP_JobConsumTR = "ERP_JobConsumTR";
        public const string ERP_JobConsumTRHist = "ERP_JobConsumTRHist";
        /// <summary>
        /// ERP_Labour, ERP_LabourGroup and ERP_Labourtr sort base first, then G before t.
        /// </summary>
        public const string ERP_Labour = "ERP_Labour";
        public const string ERP_LabourGroup = "ERP_LabourGroup";
        public const string ERP_Labourtr = "ERP_Labourtr";
        /// <summary>
        /// ERP_LabourWorking has six names: base, Doc, Doctr, Hist, Histtr and tr. They sort base
        /// first, then D, H and t.
        /// </summary>
        public const string ERP_LabourWorking = "ERP_LabourWorking";
        public const string ERP_LabourWorkingDoc = "ERP_LabourWorkingDoc";
        public const string ERP_LabourWorkingDoctr = "ERP_LabourWorkingDoctr";
        public const string ERP_LabourWorkingHist = "ERP_LabourWorkingHist";
        public const string ERP_LabourWorkingHisttr = "ERP_LabourWorkingHisttr";
        public const string ERP_LabourWorkingtr = "ERP_LabourWorkingtr";
        /// <summary>
        /// ERP_LastExcutedVer and ERP_LockedVersion both end in a version fragment, spelled Ver and
        /// Version. They sort a before o after L.
        /// </summary>
        public const string ERP_LastExcutedVer = "ERP_LastExcutedVer";
        /// <summary>
        /// ERP_Ledger_Setting_All sorts ahead of ERP_Ledgers because the underscore after Ledger
        /// ranks ahead of s.
        /// </summary>
        public const string ERP_Ledger_Setting_All = "ERP_Ledger_Setting_All";
        public const string ERP_Ledgers = "ERP_Ledgers";
        public const string ERP_LinkedItems = "ERP_LinkedItems";
        public const string ERP_LocationMaster = "ERP_LocationMaster";
        public const string ERP_LockedVersion = "ERP_LockedVersion";
        public const string ERP_LockScreen = "ERP_LockScreen";
        public const string ERP_LoginState = "ERP_LoginState";
        public const string ERP_Logo_Image = "ERP_Logo_Image";
        public const string ERP_LS2Setting = "ERP_LS2Setting";
        /// <summary>
        /// ERP_Machine, ERP_MachineGroup, ERP_MachineMast, ERP_MachineStageTr and ERP_Machinetr
        /// sort base, G, M, S, t. ERP_Production_MachineMaster and ERP_Process_Machine are separate
        /// machine names.
        /// </summary>
        public const string ERP_Machine = "ERP_Machine";
        public const string ERP_MachineGroup = "ERP_MachineGroup";
        public const string ERP_MachineMast = "ERP_MachineMast";
        public const string ERP_MachineStageTr = "ERP_MachineStageTr";
        public const string ERP_Machinetr = "ERP_Machinetr";
        /// <summary>
        /// ERP_Mail and ERP_MailSetting form a base name plus Setting pair, the shorter first.
        /// </summary>
        public const string ERP_Mail = "ERP_Mail";
        public const string ERP_MailSetting = "ERP_MailSetting";
        /// <summary>
        /// The ERP_ManualStock_ names combine Doc, Hist and Main with Mast and TrItems, six names.
        /// They sort Doc, Hist, Main and, within each, Mast before TrItems.
        /// </summary>
        public const string ERP_ManualStock_Doc_Mast = "ERP_ManualStock_Doc_Mast";
        public const string ERP_ManualStock_Doc_TrItems = "ERP_ManualStock_Doc_TrItems";
        public const string ERP_ManualStock_Hist_Mast = "ERP_ManualStock_Hist_Mast";
        public const string ERP_ManualStock_Hist_TrItems = "ERP_ManualStock_Hist_TrItems";
        public const string ERP_ManualStock_Main_Mast = "ERP_ManualStock_Main_Mast";
        public const string ERP_ManualStock_Main_TrItems = "ERP_ManualStock_Main_TrItems";
        public const string ERP_MarkBatchHistry = "ERP_MarkBatchHistry";
        /// <summary>
        /// ERP_MarkVoucherUnapprove_ pairs each of the twenty suffixes, 0001 to 1920, with a
        /// _trihist form, and keeps an underscore before the digits. That makes forty names.
        /// </summary>
        public const string ERP_MarkVoucherUnapprove_0001 = "ERP_MarkVoucherUnapprove_0001";
        public const string ERP_MarkVoucherUnapprove_0001_trihist = "ERP_MarkVoucherUnapprove_0001_trihist";
        public const string ERP_MarkVoucherUnapprove_0102 = "ERP_MarkVoucherUnapprove_0102";
        public const string ERP_MarkVoucherUnapprove_0102_trihist = "ERP_MarkVoucherUnapprove_0102_trihist";
        public const string ERP_MarkVoucherUnapprove_0203 = "ERP_MarkVoucherUnapprove_0203";
        public const string ERP_MarkVoucherUnapprove_0203_trihist = "ERP_MarkVoucherUnapprove_0203_trihist";
        public const string ERP_MarkVoucherUnapprove_0304 = "ERP_MarkVoucherUnapprove_0304";
        public const string ERP_MarkVoucherUnapprove_0304_trihist = "ERP_MarkVoucherUnapprove_0304_trihist";
        public const string ERP_MarkVoucherUnapprove_0405 = "ERP_MarkVoucherUnapprove_0405";
        public const string ERP_MarkVoucherUnapprove_0405_trihist = "ERP_MarkVoucherUnapprove_0405_trihist";
        public const string ERP_MarkVoucherUnapprove_0506 = "ERP_MarkVoucherUnapprove_0506";
        public const string ERP_MarkVoucherUnapprove_0506_trihist = "ERP_MarkVoucherUnapprove_0506_trihist";
        public const string ERP_MarkVoucherUnapprove_0607 = "ERP_MarkVoucherUnapprove_0607";
        public const string ERP_MarkVoucherUnapprove_0607_trihist = "ERP_MarkVoucherUnapprove_0607_trihist";
        public const string ERP_MarkVoucherUnapprove_0708 = "ERP_MarkVoucherUnapprove_0708";
        public const string ERP_MarkVoucherUnapprove_0708_trihist = "ERP_MarkVoucherUnapprove_0708_trihist";
        public const string ERP_MarkVoucherUnapprove_0809 = "ERP_MarkVoucherUnapprove_0809";
        public const string ERP_MarkVoucherUnapprove_0809_trihist = "ERP_MarkVoucherUnapprove_0809_trihist";
        public const string ERP_MarkVoucherUnapprove_0910 = "ERP_MarkVoucherUnapprove_0910";
        public const string ERP_MarkVoucherUnapprove_0910_trihist = "ERP_MarkVoucherUnapprove_0910_trihist";
        public const string ERP_MarkVoucherUnapprove_1011 = "ERP_MarkVoucherUnapprove_1011";
        public const string ERP_MarkVoucherUnapprove_1011_trihist = "ERP_MarkVoucherUnapprove_1011_trihist";
        public const string ERP_MarkVoucherUnapprove_1112 = "ERP_MarkVoucherUnapprove_1112";
        public const string ERP_MarkVoucherUnapprove_1112_trihist = "ERP_MarkVoucherUnapprove_1112_trihist";
        public const string ERP_MarkVoucherUnapprove_1213 = "ERP_MarkVoucherUnapprove_1213";
        public const string ERP_MarkVoucherUnapprove_1213_trihist = "ERP_MarkVoucherUnapprove_1213_trihist";
        public const string ERP_MarkVoucherUnapprove_1314 = "ERP_MarkVoucherUnapprove_1314";
        public const string ERP_MarkVoucherUnapprove_1314_trihist = "ERP_MarkVoucherUnapprove_1314_trihist";
        public const string ERP_MarkVoucherUnapprove_1415 = "ERP_MarkVoucherUnapprove_1415";
        public const string ERP_MarkVoucherUnapprove_1415_trihist = "ERP_MarkVoucherUnapprove_1415_trihist";
        public const string ERP_MarkVoucherUnapprove_1516 = "ERP_MarkVoucherUnapprove_1516";
        public const string ERP_MarkVoucherUnapprove_1516_trihist = "ERP_MarkVoucherUnapprove_1516_trihist";
        public const string ERP_MarkVoucherUnapprove_1617 = "ERP_MarkVoucherUnapprove_1617";
        public const string ERP_MarkVoucherUnapprove_1617_trihist = "ERP_MarkVoucherUnapprove_1617_trihist";
        public const string ERP_MarkVoucherUnapprove_1718 = "ERP_MarkVoucherUnapprove_1718";
        public const string ERP_MarkVoucherUnapprove_1718_trihist = "ERP_MarkVoucherUnapprove_1718_trihist";
        public const string ERP_MarkVoucherUnapprove_1819 = "ERP_MarkVoucherUnapprove_1819";
        public const string ERP_MarkVoucherUnapprove_1819_trihist = "ERP_MarkVoucherUnapprove_1819_trihist";
        public const string ERP_MarkVoucherUnapprove_1920 = "ERP_MarkVoucherUnapprove_1920";
        public const string ERP_MarkVoucherUnapprove_1920_trihist = "ERP_MarkVoucherUnapprove_1920_trihist";
        /// <summary>
        /// ERP_MendatoryFiels, ERP_Menu, ERP_Msg and ERP_MyFavourites sort by the letters after M:
        /// e-n-d, e-n-u, s, y.
        /// </summary>
        public const string ERP_MendatoryFiels = "ERP_MendatoryFiels";
        public const string ERP_Menu = "ERP_Menu";
        public const string ERP_Msg = "ERP_Msg";
        public const string ERP_MyFavourites = "ERP_MyFavourites";
        public const string ERP_NonFinancialCounters = "ERP_NonFinancialCounters";
        public const string ERP_NonIndCat = "ERP_NonIndCat";
        /// <summary>
        /// ERP_OrderExeSchedule, ERP_OrderExeScheduletr and ERP_OrderSchedule sort E before S.
        /// ERP_Doc_OrderExeSchedule and its forms put Doc_ ahead of the stem instead.
        /// </summary>
        public const string ERP_OrderExeSchedule = "ERP_OrderExeSchedule";
        public const string ERP_OrderExeScheduletr = "ERP_OrderExeScheduletr";
        public const string ERP_OrderSchedule = "ERP_OrderSchedule";
        /// <summary>
        /// ERP_PageSet, ERP_PageSetPos and ERP_PageSetUp share PageSet and sort base first, then P
        /// before U.
        /// </summary>
        public const string ERP_PageSet = "ERP_PageSet";
        public const string ERP_PageSetPos = "ERP_PageSetPos";
        public const string ERP_PageSetUp = "ERP_PageSetUp";
        /// <summary>
        /// The seven ERP_Pay_ names each end in Master, except ERP_Pay_LeavingReasonMas, which ends
        /// in Mas. The tail must be copied as written.
        /// </summary>
        public const string ERP_Pay_DesignationMaster = "ERP_Pay_DesignationMaster";
        public const string ERP_Pay_DispensaryMaster = "ERP_Pay_DispensaryMaster";
        public const string ERP_Pay_EmployeeMaster = "ERP_Pay_EmployeeMaster";
        public const string ERP_Pay_LeavingReasonMas = "ERP_Pay_LeavingReasonMas";
        public const string ERP_Pay_PrefixMaster = "ERP_Pay_PrefixMaster";
        public const string ERP_Pay_SalaryHeadMaster = "ERP_Pay_SalaryHeadMaster";
        public const string ERP_Pay_TaskMaster = "ERP_Pay_TaskMaster";
        /// <summary>
        /// ERP_PaymentTerm_Mast follows the Pay_ names because the underscore after Pay ranks ahead
        /// of the m of Payment.
        /// </summary>
        public const string ERP_PaymentTerm_Mast = "ERP_PaymentTerm_Mast";
        /// <summary>
        /// ERP_PDC, ERP_PDCDoc, ERP_PDCHist, ERP_PDCTR, ERP_PDCTRDoc and ERP_PDCTRHist form two
        /// sets of three, the base followed by Doc and Hist. Here Doc and Hist come after TR,
        /// unlike the JobConsum names.
        /// </summary>
        public const string ERP_PDC = "ERP_PDC";
        public const string ERP_PDCDoc = "ERP_PDCDoc";
        public const string ERP_PDCHist = "ERP_PDCHist";
        public const string ERP_PDCTR = "ERP_PDCTR";
        public const string ERP_PDCTRDoc = "ERP_PDCTRDoc";
        public const string ERP_PDCTRHist = "ERP_PDCTRHist";
        /// <summary>
        /// The Performa and Perorma names are two spellings, and the spelling is part of each
        /// value. Performa_ names come first because the underscore ranks ahead of S, and every
        /// Perorma name follows because r ranks after f. The Perorma set uses Hst rather than Hist.
        /// </summary>
        public const string ERP_Performa_DocSOtr = "ERP_Performa_DocSOtr";
        public const string ERP_Performa_SOtrHst = "ERP_Performa_SOtrHst";
        public const string ERP_PerformaSOtr = "ERP_PerformaSOtr";
        public const string ERP_PerormaSale = "ERP_PerormaSale";
        public const string ERP_PerormaSaleDoc = "ERP_PerormaSaleDoc";
        public const string ERP_PerormaSaleDocTR = "ERP_PerormaSaleDocTR";
        public const string ERP_PerormaSaleHst = "ERP_PerormaSaleHst";
        public const string ERP_PerormaSaleHstTR = "ERP_PerormaSaleHstTR";
        public const string ERP_PerormaSaleTR = "ERP_PerormaSaleTR";
        /// <summary>
        /// ERP_Pgroup and pgroup differ only by the ERP_ prefix and the case of p, and are separate
        /// values.
        /// </summary>
        public const string ERP_Pgroup = "ERP_Pgroup";
        /// <summary>
        /// ERP_Phase and ERP_Phase_ComponentTr form a base name plus extension pair.
        /// ERP_PM_PhaseType is a separate value.
        /// </summary>
        public const string ERP_Phase = "ERP_Phase";
        public const string ERP_Phase_ComponentTr = "ERP_Phase_ComponentTr";
        public const string Erp_Pictures = "Erp_Pictures";
        /// <summary>
        /// ERP_PLA and ERP_PLA_New sort base first. ERP_Doc_PLA above is separate.
        /// </summary>
        public const string ERP_PLA = "ERP_PLA";
        public const string ERP_PLA_New = "ERP_PLA_New";
        public const string ERP_PM_PhaseType = "ERP_PM_PhaseType";
        public const string ERP_PortMaster = "ERP_PortMaster";
        public const string ERP_POSchedule = "ERP_POSchedule";
        /// <summary>
        /// ERP_Process_Machine has _Doc and _Hist forms and a separate ERP_Process_MachineOrder.
        /// ERP_Process_Mast follows because a in Mast ranks after a matched Mac and then s ranks
        /// after c.
        /// </summary>
        public const string ERP_Process_Machine = "ERP_Process_Machine";
        public const string ERP_Process_Machine_Doc = "ERP_Process_Machine_Doc";
        public const string ERP_Process_Machine_Hist = "ERP_Process_Machine_Hist";
        public const string ERP_Process_MachineOrder = "ERP_Process_MachineOrder";
        public const string ERP_Process_Mast = "ERP_Process_Mast";
        /// <summary>
        /// In the ERP_Production_ names, Doc appears right after Production_, as in
        /// ERP_Production_Doc_Detail, while Hist appears at the end, as in
        /// ERP_Production_Detail_Hist. The JobCard names use _Doc, _Hist and _Main as tails
        /// instead.
        /// </summary>
        public const string ERP_Production_Detail = "ERP_Production_Detail";
        public const string ERP_Production_Detail_Hist = "ERP_Production_Detail_Hist";
        public const string ERP_Production_Doc_Detail = "ERP_Production_Doc_Detail";
        public const string ERP_Production_Doc_Order = "ERP_Production_Doc_Order";
        public const string ERP_Production_Doc_SOFOtr = "ERP_Production_Doc_SOFOtr";
        /// <summary>
        /// The ERP_Production_JobCard_ names combine Doc, Hist and Main tails with Items and
        /// Machine stems, plus ERP_Production_JobCard_Main on its own. They sort Doc, Hist, Items,
        /// Machine, Main by the letters after JobCard_.
        /// </summary>
        public const string ERP_Production_JobCard_Doc = "ERP_Production_JobCard_Doc";
        public const string ERP_Production_JobCard_Hist = "ERP_Production_JobCard_Hist";
        public const string ERP_Production_JobCard_Items_Doc = "ERP_Production_JobCard_Items_Doc";
        public const string ERP_Production_JobCard_Items_Hist = "ERP_Production_JobCard_Items_Hist";
        public const string ERP_Production_JobCard_Items_Main = "ERP_Production_JobCard_Items_Main";
        public const string ERP_Production_JobCard_Machine_Doc = "ERP_Production_JobCard_Machine_Doc";
        public const string ERP_Production_JobCard_Machine_Hist = "ERP_Production_JobCard_Machine_Hist";
        public const string ERP_Production_JobCard_Machine_Main = "ERP_Production_JobCard_Machine_Main";
        public const string ERP_Production_JobCard_Main = "ERP_Production_JobCard_Main";
        public const string ERP_Production_MachineMaster = "ERP_Production_MachineMaster";
        public const string ERP_Production_Order = "ERP_Production_Order";
        public const string ERP_Production_Order_Hist = "ERP_Production_Order_Hist";
        public const string ERP_Production_SOFOtr = "ERP_Production_SOFOtr";
        public const string ERP_Production_SOFOtr_Hist = "ERP_Production_SOFOtr_Hist";
        public const string ERP_Production_WorkerMaster = "ERP_Production_WorkerMaster";
        public const string ERP_ProfessionMast = "ERP_ProfessionMast";
        public const string ERP_ProgSetting = "ERP_ProgSetting";
        /// <summary>
        /// ERP_Project, ERP_Project_Companytr, ERP_Project_Progress_Mast, ERP_Project_Progresstr
        /// and ERP_Project_Type_PO put every underscore form ahead of ERP_ProjectAllComponent and
        /// ERP_ProjectAttachtr.
        /// </summary>
        public const string ERP_Project = "ERP_Project";
        public const string ERP_Project_Companytr = "ERP_Project_Companytr";
        public const string ERP_Project_Progress_Mast = "ERP_Project_Progress_Mast";
        public const string ERP_Project_Progresstr = "ERP_Project_Progresstr";
        public const string ERP_Project_Type_PO = "ERP_Project_Type_PO";
        public const string ERP_ProjectAllComponent = "ERP_ProjectAllComponent";
        public const string ERP_ProjectAttachtr = "ERP_ProjectAttachtr";
        /// <summary>
        /// ERP_Purchase_Indent has Doc and Hist forms, each with a _TR tail. ERP_Purchase_IndentTR
        /// has no underscore before TR. They sort base, _Doc, _Doc_TR, _Hist, _Hist_TR, then TR.
        /// </summary>
        public const string ERP_Purchase_Indent = "ERP_Purchase_Indent";
        public const string ERP_Purchase_Indent_Doc = "ERP_Purchase_Indent_Doc";
        public const string ERP_Purchase_Indent_Doc_TR = "ERP_Purchase_Indent_Doc_TR";
        public const string ERP_Purchase_Indent_Hist = "ERP_Purchase_Indent_Hist";
        public const string ERP_Purchase_Indent_Hist_TR = "ERP_Purchase_Indent_Hist_TR";
        public const string ERP_Purchase_IndentTR = "ERP_Purchase_IndentTR";
        public const string ERP_PurchaseSetting = "ERP_PurchaseSetting";
        /// <summary>
        /// ERP_Qu and ERP_Qutr form a short pair. ERP_Doc_Qu and its forms put Doc_ ahead of the
        /// stem.
        /// </summary>
        public const string ERP_Qu = "ERP_Qu";
        public const string ERP_Qutr = "ERP_Qutr";
        public const string ERP_Reason = "ERP_Reason";
        /// <summary>
        /// ERP_Receipt, ERP_Receipt_Doc and ERP_Receipt_Hist form a three-name set with underscore
        /// tails.
        /// </summary>
        public const string ERP_Receipt = "ERP_Receipt";
        public const string ERP_Receipt_Doc = "ERP_Receipt_Doc";
        public const string ERP_Receipt_Hist = "ERP_Receipt_Hist";
        public const string ERP_Regional_Setting = "ERP_Regional_Setting";
        /// <summary>
        /// ERP_Report_Filter sorts ahead of ERP_ReportGroup because the underscore after Report
        /// ranks ahead of G.
        /// </summary>
        public const string ERP_Report_Filter = "ERP_Report_Filter";
        public const string ERP_ReportGroup = "ERP_ReportGroup";
        public const string ERP_ReportMast = "ERP_ReportMast";
        public const string ERP_ReportSize = "ERP_ReportSize";
        public const string ERP_ReportTypeSet = "ERP_ReportTypeSet";
        /// <summary>
        /// The ERP_Sale_Package names end in _TriHist with a capital T and H, while the numbered
        /// families end in _trihist. ERP_Sale_Package_ItemDetail_trihist would therefore not equal
        /// the stored value under ordinal comparison.
        /// </summary>
        public const string ERP_Sale_Package_ItemDetail = "ERP_Sale_Package_ItemDetail";
        public const string ERP_Sale_Package_ItemDetail_TriHist = "ERP_Sale_Package_ItemDetail_TriHist";
        public const string ERP_Sale_Package_PacketDetail = "ERP_Sale_Package_PacketDetail";
        public const string ERP_Sale_Package_PacketDetail_TriHist = "ERP_Sale_Package_PacketDetail_TriHist";
        public const string ERP_Sale_PackageMast = "ERP_Sale_PackageMast";
        public const string ERP_Sale_PackageMast_TriHist = "ERP_Sale_PackageMast_TriHist";
        /// <summary>
        /// ERP_SalesClass_Master, ERP_SaleSetting and Erp_SalesManMaster sort by the letters after
        /// Sale: sC, Se, sM. Erp_SalesManMaster keeps the Erp casing.
        /// </summary>
        public const string ERP_SalesClass_Master = "ERP_SalesClass_Master";
        public const string ERP_SaleSetting = "ERP_SaleSetting";
        public const string Erp_SalesManMaster = "Erp_SalesManMaster";
        /// <summary>
        /// ERP_SalesOrder and ERP_SalesOrdertr each have a _TriHist form. The Doc variants live
        /// under ERP_Doc_SalesOrder.
        /// </summary>
        public const string ERP_SalesOrder = "ERP_SalesOrder";
        public const string ERP_SalesOrder_TriHist = "ERP_SalesOrder_TriHist";
        public const string ERP_SalesOrdertr = "ERP_SalesOrdertr";
        public const string ERP_SalesOrdertr_TriHist = "ERP_SalesOrdertr_TriHist";
        /// <summary>
        /// ERP_SalesQuote has six names: base, _Doc, _doctr, _hist, _histtr and tr. Here doc and
        /// hist are lower case after the underscore, unlike the Doc and Hist used by most families.
        /// </summary>
        public const string ERP_SalesQuote = "ERP_SalesQuote";
        public const string ERP_SalesQuote_Doc = "ERP_SalesQuote_Doc";
        public const string ERP_SalesQuote_doctr = "ERP_SalesQuote_doctr";
        public const string ERP_SalesQuote_hist = "ERP_SalesQuote_hist";
        public const string ERP_SalesQuote_histtr = "ERP_SalesQuote_histtr";
        public const string ERP_SalesQuotetr = "ERP_SalesQuotetr";
        public const string ERP_SalesZone = "ERP_SalesZone";
        /// <summary>
        /// ERP_Scheme_Details and ERP_Scheme_Items sort ahead of ERP_SchemeMaster because the
        /// underscore ranks ahead of M.
        /// </summary>
        public const string ERP_Scheme_Details = "ERP_Scheme_Details";
        public const string ERP_Scheme_Items = "ERP_Scheme_Items";
        public const string ERP_SchemeMaster = "ERP_SchemeMaster";
        public const string ERP_SelCompanyStore = "ERP_SelCompanyStore";
        /// <summary>
        /// ERP_Service_Master, ERP_Service_Tax and the ERP_ServiceOrder names put the underscore
        /// forms first. SERVICE and ServiceLabDept further down are separate values.
        /// </summary>
        public const string ERP_Service_Master = "ERP_Service_Master";
        public const string ERP_Service_Tax = "ERP_Service_Tax";
        /// <summary>
        /// ERP_ServiceOrder has six names: base, Doc, DocTR, Hist, HistTR and TR. They sort base,
        /// D, H, T.
        /// </summary>
        public const string ERP_ServiceOrder = "ERP_ServiceOrder";
        public const string ERP_ServiceOrderDoc = "ERP_ServiceOrderDoc";
        public const string ERP_ServiceOrderDocTR = "ERP_ServiceOrderDocTR";
        public const string ERP_ServiceOrderHist = "ERP_ServiceOrderHist";
        public const string ERP_ServiceOrderHistTR = "ERP_ServiceOrderHistTR";
        public const string ERP_ServiceOrderTR = "ERP_ServiceOrderTR";
        public const string ERP_Shipment_Mast = "ERP_Shipment_Mast";
        public const string ERP_ShowHideMenu = "ERP_ShowHideMenu";
        public const string ERP_Stages_AddItems = "ERP_Stages_AddItems";
        public const string ERP_StateMast = "ERP_StateMast";
        public const string ERP_Station_Mast = "ERP_Station_Mast";
        /// <summary>
        /// ERP_Stock_Closing and ERP_Stock_ClosingHist form a base name plus Hist pair, the shorter
        /// first.
        /// </summary>
        public const string ERP_Stock_Closing = "ERP_Stock_Closing";
        public const string ERP_Stock_ClosingHist = "ERP_Stock_ClosingHist";
        /// <summary>
        /// ERP_Store_Approval_Setting, its tr form, ERP_Store_Approvaltr and ERP_Store_AppType sort
        /// underscore before t, then Approval before AppType because r ranks ahead of T.
        /// Store_Approval and Store_Apptype further down have no ERP_ prefix.
        /// </summary>
        public const string ERP_Store_Approval_Setting = "ERP_Store_Approval_Setting";
        public const string ERP_Store_Approval_Settingtr = "ERP_Store_Approval_Settingtr";
        public const string ERP_Store_Approvaltr = "ERP_Store_Approvaltr";
        public const string ERP_Store_AppType = "ERP_Store_AppType";
        /// <summary>
        /// ERP_Store_Bill and the BillHDtr, Billtr and BillTrSNo names use _TriHist tails.
        /// ERP_Store_Billtr has both a _Hist and a _TriHist form, which are separate values.
        /// </summary>
        public const string ERP_Store_Bill = "ERP_Store_Bill";
        public const string ERP_Store_Bill_TriHist = "ERP_Store_Bill_TriHist";
        public const string Erp_Store_BillHDtr = "Erp_Store_BillHDtr";
        public const string Erp_Store_BillHDtr_TriHist = "Erp_Store_BillHDtr_TriHist";
        public const string ERP_Store_Billtr = "ERP_Store_Billtr";
        public const string ERP_Store_Billtr_Hist = "ERP_Store_Billtr_Hist";
        public const string ERP_Store_Billtr_TriHist = "ERP_Store_Billtr_TriHist";
        public const string ERP_Store_BillTrSNo = "ERP_Store_BillTrSNo";
        public const string ERP_Store_CompanyMaster = "ERP_Store_CompanyMaster";
        public const string ERP_Store_Counters = "ERP_Store_Counters";
        public const string ERP_Store_DepartmentMaster = "ERP_Store_DepartmentMaster";
        /// <summary>
        /// The ERP_Store_Doc_ names place Doc_ after Store_. Some end in _Hist, such as
        /// ERP_Store_Doc_PO_Hist, and some in _TriHist, such as ERP_Store_Doc_Billtr_TriHist. The
        /// tail belongs to each name and is not interchangeable.
        /// </summary>
        public const string Erp_Store_Doc_BillHDtr = "Erp_Store_Doc_BillHDtr";
        public const string Erp_Store_Doc_BillHDtr_TriHist = "Erp_Store_Doc_BillHDtr_TriHist";
        public const string ERP_Store_Doc_Billtr = "ERP_Store_Doc_Billtr";
        public const string ERP_Store_Doc_Billtr_TriHist = "ERP_Store_Doc_Billtr_TriHist";
        public const string ERP_Store_Doc_BillTrSNo = "ERP_Store_Doc_BillTrSNo";
        public const string ERP_Store_Doc_PO = "ERP_Store_Doc_PO";
        public const string ERP_Store_Doc_PO_Hist = "ERP_Store_Doc_PO_Hist";
        public const string ERP_Store_Doc_POIndenttr = "ERP_Store_Doc_POIndenttr";
        public const string ERP_Store_Doc_POIndenttr_Hist = "ERP_Store_Doc_POIndenttr_Hist";
        public const string ERP_Store_Doc_POtr = "ERP_Store_Doc_POtr";
        public const string ERP_Store_Doc_POtr_Hist = "ERP_Store_Doc_POtr_Hist";
        /// <summary>
        /// ERP_Store_Doc_ReelNo, ERP_Store_Hist_ReelNo and ERP_Store_ReelNo put Doc and Hist after
        /// Store_ rather than at the end. BillTrSNo follows the same layout.
        /// </summary>
        public const string ERP_Store_Doc_ReelNo = "ERP_Store_Doc_ReelNo";
        public const string ERP_Store_Doc_RFQ = "ERP_Store_Doc_RFQ";
        public const string ERP_Store_Doc_RFQ_Hist = "ERP_Store_Doc_RFQ_Hist";
        public const string ERP_Store_Doc_RFQtr = "ERP_Store_Doc_RFQtr";
        public const string ERP_Store_Doc_RFQtr_Hist = "ERP_Store_Doc_RFQtr_Hist";
        public const string ERP_Store_Doc_SalesSOtr = "ERP_Store_Doc_SalesSOtr";
        public const string ERP_Store_Doc_SalesSOtr_Hist = "ERP_Store_Doc_SalesSOtr_Hist";
        public const string ERP_Store_Doc_Sevicetr = "ERP_Store_Doc_Sevicetr";
        /// <summary>
        /// ERP_Store_Document has both a _Hist and a _TriHist form. The three sort base, _Hist,
        /// _TriHist because H ranks ahead of T.
        /// </summary>
        public const string ERP_Store_Document = "ERP_Store_Document";
        public const string ERP_Store_Document_Hist = "ERP_Store_Document_Hist";
        public const string ERP_Store_Document_TriHist = "ERP_Store_Document_TriHist";
        public const string Erp_Store_Hist_BillHDtr = "Erp_Store_Hist_BillHDtr";
        public const string ERP_Store_Hist_BillTrSNo = "ERP_Store_Hist_BillTrSNo";
        public const string ERP_Store_Hist_ReelNo = "ERP_Store_Hist_ReelNo";
        /// <summary>
        /// The ERP_Store_Indent names mix IndentDoc, IndentM, IndentMtr, the IndentPhase Doc, Hist
        /// and Main tr forms, and Indenttr with _Hist. INDENTM and INDENTTR further down are
        /// separate upper-case values.
        /// </summary>
        public const string ERP_Store_IndentApprovedStatusIssue = "ERP_Store_IndentApprovedStatusIssue";
        public const string ERP_Store_IndentDoc = "ERP_Store_IndentDoc";
        public const string ERP_Store_IndentDoc_Hist = "ERP_Store_IndentDoc_Hist";
        public const string ERP_Store_IndentM = "ERP_Store_IndentM";
        public const string ERP_Store_IndentMtr = "ERP_Store_IndentMtr";
        public const string ERP_Store_IndentPhaseDocTr = "ERP_Store_IndentPhaseDocTr";
        public const string ERP_Store_IndentPhaseHistTr = "ERP_Store_IndentPhaseHistTr";
        public const string ERP_Store_IndentPhaseMainTr = "ERP_Store_IndentPhaseMainTr";
        public const string ERP_Store_Indenttr = "ERP_Store_Indenttr";
        public const string ERP_Store_Indenttr_Hist = "ERP_Store_Indenttr_Hist";
        public const string ERP_Store_ItemGroupMaster = "ERP_Store_ItemGroupMaster";
        /// <summary>
        /// ERP_Store_ItemMaster and ERP_Store_ItemMastertr form a pair. ERP_Store_ItemGroupMaster
        /// and ERP_StoreIGroup are separate group names.
        /// </summary>
        public const string ERP_Store_ItemMaster = "ERP_Store_ItemMaster";
        public const string ERP_Store_ItemMastertr = "ERP_Store_ItemMastertr";
        public const string ERP_Store_Manufacturer = "ERP_Store_Manufacturer";
        /// <summary>
        /// ERP_Store_PO, ERP_Store_POIndenttr and ERP_Store_POtr sort base, I, t. The base and POtr
        /// carry _TriHist forms, and POIndenttr does not.
        /// </summary>
        public const string ERP_Store_PO = "ERP_Store_PO";
        public const string ERP_Store_PO_TriHist = "ERP_Store_PO_TriHist";
        public const string ERP_Store_POIndenttr = "ERP_Store_POIndenttr";
        public const string ERP_Store_POtr = "ERP_Store_POtr";
        public const string ERP_Store_POtr_TriHist = "ERP_Store_POtr_TriHist";
        public const string ERP_Store_ReelNo = "ERP_Store_ReelNo";
        /// <summary>
        /// ERP_Store_ReOrder and StoreReorder differ in prefix and in the case of the second o.
        /// They are separate values.
        /// </summary>
        public const string ERP_Store_ReOrder = "ERP_Store_ReOrder";
        public const string ERP_Store_RFQ = "ERP_Store_RFQ";
        public const string ERP_Store_RFQtr = "ERP_Store_RFQtr";
        public const string ERP_Store_SalesSOtr = "ERP_Store_SalesSOtr";
        public const string ERP_Store_Sevicetr = "ERP_Store_Sevicetr";
        public const string ERP_Store_Sevicetr_Hist = "ERP_Store_Sevicetr_Hist";
        public const string ERP_Store_StoreMaster = "ERP_Store_StoreMaster";
        public const string ERP_Store_SubItem = "ERP_Store_SubItem";
        public const string ERP_Store_TaxCategory = "ERP_Store_TaxCategory";
        public const string ERP_Store_TaxForm = "ERP_Store_TaxForm";
        public const string ERP_Store_UnitMaster = "ERP_Store_UnitMaster";
        public const string ERP_Store_UnitTr = "ERP_Store_UnitTr";
        /// <summary>
        /// ERP_StoreBill_ combines Doc, Hist and Main with Machine, MachineDetail and Worker, nine
        /// names. It follows every ERP_Store_ name because the underscore after Store ranks ahead
        /// of the B of StoreBill.
        /// </summary>
        public const string ERP_StoreBill_Doc_Machine = "ERP_StoreBill_Doc_Machine";
        public const string ERP_StoreBill_Doc_MachineDetail = "ERP_StoreBill_Doc_MachineDetail";
        public const string ERP_StoreBill_Doc_Worker = "ERP_StoreBill_Doc_Worker";
        public const string ERP_StoreBill_Hist_Machine = "ERP_StoreBill_Hist_Machine";
        public const string ERP_StoreBill_Hist_MachineDetail = "ERP_StoreBill_Hist_MachineDetail";
        public const string ERP_StoreBill_Hist_Worker = "ERP_StoreBill_Hist_Worker";
        public const string ERP_StoreBill_Main_Machine = "ERP_StoreBill_Main_Machine";
        public const string ERP_StoreBill_Main_MachineDetail = "ERP_StoreBill_Main_MachineDetail";
        public const string ERP_StoreBill_Main_Worker = "ERP_StoreBill_Main_Worker";
        public const string ERP_StoreIGroup = "ERP_StoreIGroup";
        public const string ERP_StoreTransaction = "ERP_StoreTransaction";
        /// <summary>
        /// The ERP_SubCon names show several layouts: ERP_SubCon with Doc and Hist, and ExpCom,
        /// Item, PayTerm, Phase and Ser stems, each with Doc, Hist and plain Tr or TR forms. The
        /// tail case varies, for example ERP_SubConItemDocTR against ERP_SubConExpComDocTr.
        /// </summary>
        public const string ERP_SubCon = "ERP_SubCon";
        public const string ERP_SubConDoc = "ERP_SubConDoc";
        public const string ERP_SubConExpComDocTr = "ERP_SubConExpComDocTr";
        public const string ERP_SubConExpComHistTr = "ERP_SubConExpComHistTr";
        public const string ERP_SubConExpComTr = "ERP_SubConExpComTr";
        public const string ERP_SubConHist = "ERP_SubConHist";
        public const string ERP_SubConItemDocTR = "ERP_SubConItemDocTR";
        public const string ERP_SubConItemHistTR = "ERP_SubConItemHistTR";
        public const string ERP_SubConItemTR = "ERP_SubConItemTR";
        public const string ERP_SubConPayTermDocTr = "ERP_SubConPayTermDocTr";
        public const string ERP_SubConPayTermHistTr = "ERP_SubConPayTermHistTr";
        public const string ERP_SubConPayTermTr = "ERP_SubConPayTermTr";
        public const string ERP_SubConPhaseDocTr = "ERP_SubConPhaseDocTr";
        public const string ERP_SubConPhaseHistTr = "ERP_SubConPhaseHistTr";
        public const string ERP_SubConPhaseTr = "ERP_SubConPhaseTr";
        public const string ERP_SubConSerDocTR = "ERP_SubConSerDocTR";
        public const string ERP_SubConSerHistTR = "ERP_SubConSerHistTR";
        public const string ERP_SubConSerTR = "ERP_SubConSerTR";
        /// <summary>
        /// ERP_SubContract_ItemTr, Master, ServiceTr and WorkCategoryTr each have a _Hist form,
        /// eight names. They sort after the SubCon names with no t because t ranks after the
        /// letters that follow SubCon.
        /// </summary>
        public const string ERP_SubContract_ItemTr = "ERP_SubContract_ItemTr";
        public const string ERP_SubContract_ItemTr_Hist = "ERP_SubContract_ItemTr_Hist";
        public const string ERP_SubContract_Master = "ERP_SubContract_Master";
        public const string ERP_SubContract_Master_Hist = "ERP_SubContract_Master_Hist";
        public const string ERP_SubContract_ServiceTr = "ERP_SubContract_ServiceTr";
        public const string ERP_SubContract_ServiceTr_Hist = "ERP_SubContract_ServiceTr_Hist";
        public const string ERP_SubContract_WorkCategoryTr = "ERP_SubContract_WorkCategoryTr";
        public const string ERP_SubContract_WorkCategoryTr_Hist = "ERP_SubContract_WorkCategoryTr_Hist";
        /// <summary>
        /// ERP_SubConWorkCatgDocTR, HistTR and TR spell the fragment WorkCatg. The ERP_SubContract_
        /// names spell WorkCategory, so the two spellings name different values.
        /// </summary>
        public const string ERP_SubConWorkCatgDocTR = "ERP_SubConWorkCatgDocTR";
        public const string ERP_SubConWorkCatgHistTR = "ERP_SubConWorkCatgHistTR";
        public const string ERP_SubConWorkCatgTR = "ERP_SubConWorkCatgTR";
        /// <summary>
        /// ERP_SysTun is one of several similar names, beside SYSTUN, SYSTUN_HISTORY, storesystun,
        /// systemtunning and ERP_Tunings. Each is a separate value.
        /// </summary>
        public const string ERP_SysTun = "ERP_SysTun";
        /// <summary>
        /// ERP_Target_Approval_Setting, ERP_Target_Approvaltr and ERP_Target_AppType mirror the
        /// layout of the ERP_Store_ approval names. The ERP_Target names without an underscore
        /// follow them.
        /// </summary>
        public const string ERP_Target_Approval_Setting = "ERP_Target_Approval_Setting";
        public const string ERP_Target_Approvaltr = "ERP_Target_Approvaltr";
        public const string ERP_Target_AppType = "ERP_Target_AppType";
        public const string ERP_TargetItem = "ERP_TargetItem";
        public const string ERP_TargetItemGroup = "ERP_TargetItemGroup";
        public const string ERP_TargetSales = "ERP_TargetSales";
        public const string ERP_TargetSalesMan = "ERP_TargetSalesMan";
        public const string ERP_TargetZone = "ERP_TargetZone";
        public const string ERP_TaskRoleMast = "ERP_TaskRoleMast";
        /// <summary>
        /// ERP_Taxable_Note has _Doc and _Hist forms. ERP_Store_TaxCategory, ERP_Store_TaxForm and
        /// taxcategory are separate tax names.
        /// </summary>
        public const string ERP_Taxable_Note = "ERP_Taxable_Note";
        public const string ERP_Taxable_Note_Doc = "ERP_Taxable_Note_Doc";
        public const string ERP_Taxable_Note_Hist = "ERP_Taxable_Note_Hist";
        /// <summary>
        /// The ERP_TDS names sort CatMast, Cattr, CompanyList, Payment, PaymentHist, PaymentMain.
        /// tdsmaster, tds_transiction and Target_TDS are separate values.
        /// </summary>
        public const string ERP_TDSCatMast = "ERP_TDSCatMast";
        public const string ERP_TDSCattr = "ERP_TDSCattr";
        public const string ERP_TDSCompanyList = "ERP_TDSCompanyList";
        public const string ERP_TDSPayment = "ERP_TDSPayment";
        public const string ERP_TDSPaymentHist = "ERP_TDSPaymentHist";
        public const string ERP_TDSPaymentMain = "ERP_TDSPaymentMain";
        public const string ERP_TransactionPageSetting = "ERP_TransactionPageSetting";
        public const string ERP_TransportContact = "ERP_TransportContact";
        public const string ERP_Transporter = "ERP_Transporter";
        /// <summary>
        /// ERP_TrCode and ERP_TrCodeForAll form a base name plus extension pair, the shorter first.
        /// </summary>
        public const string ERP_TrCode = "ERP_TrCode";
        public const string ERP_TrCodeForAll = "ERP_TrCodeForAll";
        public const string ERP_Tunings = "ERP_Tunings";
        public const string ERP_Type = "ERP_Type";
        /// <summary>
        /// The four ERP_UnApproveSubContract_ names mirror the four ERP_SubContract_ stems but have
        /// no _Hist forms.
        /// </summary>
        public const string ERP_UnApproveSubContract_ItemTr = "ERP_UnApproveSubContract_ItemTr";
        public const string ERP_UnApproveSubContract_Master = "ERP_UnApproveSubContract_Master";
        public const string ERP_UnApproveSubContract_ServiceTr = "ERP_UnApproveSubContract_ServiceTr";
        public const string ERP_UnApproveSubContract_WorkCategoryTr = "ERP_UnApproveSubContract_WorkCategoryTr";
        /// <summary>
        /// The ERP_User names run User_Hierachy, UserApplToDept, UserAppToCompany, UserAppToStore,
        /// UserDefault, UserGroup, UserGroupMast, UserMastRole and UserRole. UserApplToDept carries
        /// an extra l that the other two App names lack, which is why it sorts first.
        /// </summary>
        public const string ERP_User_Hierachy = "ERP_User_Hierachy";
        public const string ERP_UserApplToDept = "ERP_UserApplToDept";
        public const string ERP_UserAppToCompany = "ERP_UserAppToCompany";
        public const string ERP_UserAppToStore = "ERP_UserAppToStore";
        public const string ERP_UserDefault = "ERP_UserDefault";
        public const string ERP_UserGroup = "ERP_UserGroup";
        public const string ERP_UserGroupMast = "ERP_UserGroupMast";
        public const string ERP_UserMastRole = "ERP_UserMastRole";
        public const string ERP_UserRole = "ERP_UserRole";
        /// <summary>
        /// ERP_Vendor, ERP_Vendor_Agreement, its _Hist form and ERP_Vendor_store put the underscore
        /// forms ahead of VendorCategory, VendorContact, VendorIGrp and VendorItems. VendorItemRate
        /// further down is a separate value without the ERP_ prefix.
        /// </summary>
        public const string ERP_Vendor = "ERP_Vendor";
        public const string ERP_Vendor_Agreement = "ERP_Vendor_Agreement";
        public const string ERP_Vendor_Agreement_Hist = "ERP_Vendor_Agreement_Hist";
        public const string ERP_Vendor_store = "ERP_Vendor_store";
        public const string ERP_VendorCategory = "ERP_VendorCategory";
        public const string ERP_VendorContact = "ERP_VendorContact";
        public const string ERP_VendorIGrp = "ERP_VendorIGrp";
        public const string ERP_VendorItems = "ERP_VendorItems";
        /// <summary>
        /// ERP_VoucherPageSetting and ERP_VoucherTypeMast sort P before T. VCHRTYPE further down is
        /// a separate value.
        /// </summary>
        public const string ERP_VoucherPageSetting = "ERP_VoucherPageSetting";
        public const string ERP_VoucherTypeMast = "ERP_VoucherTypeMast";
        public const string ERP_WorkCategory_Mast = "ERP_WorkCategory_Mast";
        public const string ERP_ZoneMaster = "ERP_ZoneMaster";
        /// <summary>
        /// Errdesc follows the ERP_ names because, after Er, r followed by d ranks after r followed
        /// by p.
        /// </summary>
        public const string Errdesc = "Errdesc";
        /// <summary>
        /// F5settings and F5settings_Printer form a base name plus extension pair, the shorter
        /// first.
        /// </summary>
        public const string F5settings = "F5settings";
        public const string F5settings_Printer = "F5settings_Printer";
        /// <summary>
        /// Filter_Table and ERP_Report_Filter both contain Filter and are separate values.
        /// </summary>
        public const string Filter_Table = "Filter_Table";
        /// <summary>
        /// FlexGridLayOut has a capital O in Out. It is separate from ERP_FlexGridLayout, which
        /// spells out with a lower-case o.
        /// </summary>
        public const string FlexGridLayOut = "FlexGridLayOut";
        public const string Floormart = "Floormart";
        public const string Formats = "Formats";
        public const string FPRE = "FPRE";
        public const string Frequency_Mast = "Frequency_Mast";
        /// <summary>
        /// GenericMast, Grid_Layout and Gridvals sort e before r, then the underscore of Grid_
        /// ahead of the v of Gridvals.
        /// </summary>
        public const string GenericMast = "GenericMast";
        public const string Grid_Layout = "Grid_Layout";
        public const string Gridvals = "Gridvals";
        /// <summary>
        /// groupmenucon and GROUPPERM sort m before p after group. AP_GroupWiseMenu is a separate
        /// value.
        /// </summary>
        public const string groupmenucon = "groupmenucon";
        public const string GROUPPERM = "GROUPPERM";
        public const string GSMAST = "GSMAST";
        public const string headmast = "headmast";
        public const string historypageset = "historypageset";
        /// <summary>
        /// icdGroup and icdmast sort G before m. tmpicdreg is a separate value.
        /// </summary>
        public const string icdGroup = "icdGroup";
        public const string icdmast = "icdmast";
        /// <summary>
        /// igroup and igroupType form a base name plus extension pair, the shorter first.
        /// </summary>
        public const string igroup = "igroup";
        public const string igroupType = "igroupType";
        public const string IncludeOPDNo = "IncludeOPDNo";
        /// <summary>
        /// INDENTM, INDENTM_DOCUMENT, INDENTTR and INDENTTR_DOCUMENT are all upper case, each base
        /// followed by its _DOCUMENT form.
        /// </summary>
        public const string INDENTM = "INDENTM";
        public const string INDENTM_DOCUMENT = "INDENTM_DOCUMENT";
        public const string INDENTTR = "INDENTTR";
        public const string INDENTTR_DOCUMENT = "INDENTTR_DOCUMENT";
        public const string InsuranceMast = "InsuranceMast";
        public const string Kiosk_Attendent_pass = "Kiosk_Attendent_pass";
        public const string Kiosk_setting = "Kiosk_setting";
        public const string Kiosk_visitor_Info = "Kiosk_visitor_Info";
        public const string Kiosk_Visitor_Pass = "Kiosk_Visitor_Pass";
        /// <summary>
        /// LAB_SampleMarking sorts ahead of labap because the underscore after LAB ranks ahead of
        /// a. The lab names that follow mix LAB, Lab and lab prefixes and are each separate values.
        /// </summary>
        public const string LAB_SampleMarking = "LAB_SampleMarking";
        public const string labap = "labap";
        /// <summary>
        /// LabBill and LabBilltr form a pair. LabDept, LabDLLHistory and ServiceLabDept are
        /// separate values.
        /// </summary>
        public const string LabBill = "LabBill";
        public const string LabBilltr = "LabBilltr";
        public const string LABCustomReportSetting = "LABCustomReportSetting";
        public const string LabDept = "LabDept";
        public const string LabDLLHistory = "LabDLLHistory";
        /// <summary>
        /// labelmast and labeltr form a lower-case pair, m before t. minilabel is a separate value.
        /// </summary>
        public const string labelmast = "labelmast";
        public const string labeltr = "labeltr";
        public const string labemail = "labemail";
        public const string LabExAmt = "LabExAmt";
        public const string LabGRAPH = "LabGRAPH";
        public const string LabHead = "LabHead";
        public const string LabItemgrp = "LabItemgrp";
        /// <summary>
        /// LabItemgrp, LabItemmast and LabItemTest sort g, m, T after LabItem.
        /// </summary>
        public const string LabItemmast = "LabItemmast";
        public const string LabItemTest = "LabItemTest";
        public const string LABLEDGERS = "LABLEDGERS";
        /// <summary>
        /// LabM, LabTest, LabTestCult and LabVendor sort M, T, T-C, V. LabTest comes before
        /// LabTestCult because it is a prefix of it.
        /// </summary>
        public const string LabM = "LabM";
        public const string LabTest = "LabTest";
        public const string LabTestCult = "LabTestCult";
        public const string LabVendor = "LabVendor";
        /// <summary>
        /// Layout_Settings and Layoutsetting differ in separator, in the case of s and in the
        /// trailing s. Layout_Settings sorts first because the underscore ranks ahead of letters.
        /// </summary>
        public const string Layout_Settings = "Layout_Settings";
        public const string Layoutsetting = "Layoutsetting";
        public const string Ledgersett = "Ledgersett";
        /// <summary>
        /// letformat, letmas and letters sort f, m, t after let.
        /// </summary>
        public const string letformat = "letformat";
        public const string letmas = "letmas";
        public const string letters = "letters";
        public const string LicenceInfo = "LicenceInfo";
        public const string listheadmas = "listheadmas";
        public const string LogoSettingsFooter = "LogoSettingsFooter";
        public const string macrotable = "macrotable";
        /// <summary>
        /// MailOutBox and MailSend sort O before S. SMSOutBox further down is a separate value.
        /// </summary>
        public const string MailOutBox = "MailOutBox";
        public const string MailSend = "MailSend";
        /// <summary>
        /// MajorMinorSurg, mandatoryflds, mandatoryIPDflds, mandatoryOPDflds and mandatorySurgery
        /// sort j before n, then f, I, O, S after mandatory.
        /// </summary>
        public const string MajorMinorSurg = "MajorMinorSurg";
        public const string mandatoryflds = "mandatoryflds";
        public const string mandatoryIPDflds = "mandatoryIPDflds";
        public const string mandatoryOPDflds = "mandatoryOPDflds";
        public const string mandatorySurgery = "mandatorySurgery";
        public const string MAPLAB = "MAPLAB";
        public const string MapTarget = "MapTarget";
        public const string masttab = "masttab";
        /// <summary>
        /// Medicinetr, MEDIMAST and Meditype share Medi and sort c, M, t.
        /// </summary>
        public const string Medicinetr = "Medicinetr";
        public const string MEDIMAST = "MEDIMAST";
        public const string Meditype = "Meditype";
        public const string Menuitem = "Menuitem";
        public const string MessageAdditionalContact = "MessageAdditionalContact";
        public const string minilabel = "minilabel";
        public const string mlctr = "mlctr";
        public const string ModiRCT = "ModiRCT";
        /// <summary>
        /// The twelve MRD_ names sort Attachment, ClinicalGrp, ClinicalIPMast, ClinicalRmks,
        /// ClinicData, ClinicTr, Counters, Image, Investigation, MedicineIntake, Patient,
        /// Prescription. mrdm, mrdtr and the APMRD_ names are separate values.
        /// </summary>
        public const string MRD_Attachment = "MRD_Attachment";
        public const string MRD_ClinicalGrp = "MRD_ClinicalGrp";
        public const string MRD_ClinicalIPMast = "MRD_ClinicalIPMast";
        public const string MRD_ClinicalRmks = "MRD_ClinicalRmks";
        public const string MRD_ClinicData = "MRD_ClinicData";
        public const string MRD_ClinicTr = "MRD_ClinicTr";
        public const string MRD_Counters = "MRD_Counters";
        public const string MRD_Image = "MRD_Image";
        public const string MRD_Investigation = "MRD_Investigation";
        public const string MRD_MedicineIntake = "MRD_MedicineIntake";
        public const string MRD_Patient = "MRD_Patient";
        public const string MRD_Prescription = "MRD_Prescription";
        /// <summary>
        /// mrdm and mrdtr follow every MRD_ name because the underscore ranks ahead of the m and t
        /// that follow mrd.
        /// </summary>
        public const string mrdm = "mrdm";
        public const string mrdtr = "mrdtr";
        public const string NATIONMAST = "NATIONMAST";
        /// <summary>
        /// OPDCONSMAP and opdtype sort C before t. IncludeOPDNo and the Ap_OPD names are separate
        /// values.
        /// </summary>
        public const string OPDCONSMAP = "OPDCONSMAP";
        public const string opdtype = "opdtype";
        /// <summary>
        /// orderhd, OrderM and Ordertr sort h, M, t after order. ERP_OrderSchedule is a separate
        /// value.
        /// </summary>
        public const string orderhd = "orderhd";
        public const string OrderM = "OrderM";
        public const string Ordertr = "Ordertr";
        public const string OrgIso = "OrgIso";
        /// <summary>
        /// OUTSOurceMast mixes upper and lower case inside its stem. It is separate from
        /// AP_OutsourceMast.
        /// </summary>
        public const string OUTSOurceMast = "OUTSOurceMast";
        /// <summary>
        /// PackBILLTR, PACKCONSTEAM, PACKMAST, PACKREPORT and packtr mix Pack, PACK and pack.
        /// Sorted with case ignored, they run B, C, M, R, t.
        /// </summary>
        public const string PackBILLTR = "PackBILLTR";
        public const string PACKCONSTEAM = "PACKCONSTEAM";
        public const string PACKMAST = "PACKMAST";
        public const string PACKREPORT = "PACKREPORT";
        public const string packtr = "packtr";
        public const string pageset = "pageset";
        /// <summary>
        /// The PANEL names from PANEL to Panelwise_Consultant_Rate mix PANEL, Panel and panel.
        /// PANEL comes first as the prefix, and Panelwise_Consultant_Rate comes last because w
        /// ranks after every other letter that follows panel here.
        /// </summary>
        public const string PANEL = "PANEL";
        public const string paneladjrepset = "paneladjrepset";
        public const string PANELCORRESP = "PANELCORRESP";
        public const string PanelCorrspondno = "PanelCorrspondno";
        public const string panelddisc = "panelddisc";
        public const string PanelDptWiseConsCUT = "PanelDptWiseConsCUT";
        public const string Panelgridset = "Panelgridset";
        public const string panelnonpayservice = "panelnonpayservice";
        /// <summary>
        /// PanelRate and PanelServRate are separate from AP_PanelServiceRate and
        /// Panelwise_Consultant_Rate. All four end in Rate.
        /// </summary>
        public const string PanelRate = "PanelRate";
        public const string PanelServRate = "PanelServRate";
        public const string PANELTR = "PANELTR";
        public const string Panelwise_Consultant_Rate = "Panelwise_Consultant_Rate";
        public const string PARTYITEM = "PARTYITEM";
        public const string partystax = "partystax";
        /// <summary>
        /// PATIENT, PatientBill_Hold_Info and PATIENTNAMECHN share patient in two casings. The base
        /// sorts first, then B before N.
        /// </summary>
        public const string PATIENT = "PATIENT";
        public const string PatientBill_Hold_Info = "PatientBill_Hold_Info";
        public const string PATIENTNAMECHN = "PATIENTNAMECHN";
        public const string patphoto = "patphoto";
        public const string patstatus = "patstatus";
        /// <summary>
        /// PayAdjust, PAYMENT, PAYMENT_HISTORY, PaymentTrans and PAYTYPE sort A, M, M_, M-T, T.
        /// PAYMENT_HISTORY comes before PaymentTrans because the underscore ranks ahead of T.
        /// </summary>
        public const string PayAdjust = "PayAdjust";
        public const string PAYMENT = "PAYMENT";
        public const string PAYMENT_HISTORY = "PAYMENT_HISTORY";
        public const string PaymentTrans = "PaymentTrans";
        public const string PAYTYPE = "PAYTYPE";
        /// <summary>
        /// perfbycut sits among the p names, apart from refbycut and refbycutgroup.
        /// </summary>
        public const string perfbycut = "perfbycut";
        public const string pgroup = "pgroup";
        /// <summary>
        /// prebills and prebilltr sort s before t after prebill. prefixmas and premas follow
        /// because f and m rank after b.
        /// </summary>
        public const string prebills = "prebills";
        public const string prebilltr = "prebilltr";
        public const string prefixmas = "prefixmas";
        public const string premas = "premas";
        /// <summary>
        /// prescription is separate from MRD_Prescription.
        /// </summary>
        public const string prescription = "prescription";
        /// <summary>
        /// printset and prntset differ by one letter, i, and are separate values. They sort
        /// printset first because i ranks ahead of n.
        /// </summary>
        public const string printset = "printset";
        public const string prntset = "prntset";
        public const string progLoginStat = "progLoginStat";
        /// <summary>
        /// PROMAST, propExpm, PropExpTr, proptreatm, PropTreatTr and PROTR sort M, pE, pT, then T.
        /// The Exp and Treat pairs each end in m and Tr.
        /// </summary>
        public const string PROMAST = "PROMAST";
        public const string propExpm = "propExpm";
        public const string PropExpTr = "PropExpTr";
        public const string proptreatm = "proptreatm";
        public const string PropTreatTr = "PropTreatTr";
        public const string PROTR = "PROTR";
        public const string QueryResult = "QueryResult";
        /// <summary>
        /// RECPMAS and recset sort p before s after rec.
        /// </summary>
        public const string RECPMAS = "RECPMAS";
        public const string recset = "recset";
        /// <summary>
        /// The refby names sort refbyCONSSERV, its PatientClass form, refbycut, refbycutgroup,
        /// refbyDPTCONSCUT, refbyDPTCONSCUTPatientclass and RefByPanelDptWiseConsCUT. One ends in
        /// Patientclass with a lower-case c, unlike refbyCONSSERVPatientClass.
        /// </summary>
        public const string refbyCONSSERV = "refbyCONSSERV";
        public const string refbyCONSSERVPatientClass = "refbyCONSSERVPatientClass";
        public const string refbycut = "refbycut";
        public const string refbycutgroup = "refbycutgroup";
        public const string refbyDPTCONSCUT = "refbyDPTCONSCUT";
        public const string refbyDPTCONSCUTPatientclass = "refbyDPTCONSCUTPatientclass";
        public const string RefByPanelDptWiseConsCUT = "RefByPanelDptWiseConsCUT";
        /// <summary>
        /// referalTypeMast and regnochnglog sort f before g after re.
        /// </summary>
        public const string referalTypeMast = "referalTypeMast";
        public const string regnochnglog = "regnochnglog";
        public const string RELIGIONMAST = "RELIGIONMAST";
        public const string RepoSettings = "RepoSettings";
        public const string rformat = "rformat";
        public const string RoleMaster = "RoleMaster";
        /// <summary>
        /// The ROOM names sort ROOMCATPACKMAST, ROOMCATpacktr, ROOMMAST, ROOMPACKMAST, ROOMpacktr
        /// and ROOMTR. The CAT forms come first, and the pack pairs each end in PACKMAST and
        /// packtr.
        /// </summary>
        public const string ROOMCATPACKMAST = "ROOMCATPACKMAST";
        public const string ROOMCATpacktr = "ROOMCATpacktr";
        public const string ROOMMAST = "ROOMMAST";
        public const string ROOMPACKMAST = "ROOMPACKMAST";
        public const string ROOMpacktr = "ROOMpacktr";
        public const string ROOMTR = "ROOMTR";
        /// <summary>
        /// RTYPE sorts ahead of RTypService because it is a prefix of it when case is ignored.
        /// DPTRTYPEPERC is a separate value.
        /// </summary>
        public const string RTYPE = "RTYPE";
        public const string RTypService = "RTypService";
        /// <summary>
        /// SALEMASTER, SaltMast and Sampleby sort e, t, m after Sa: SALE before Salt because e
        /// ranks ahead of t, and Salt before Sampleby because l ranks ahead of m.
        /// </summary>
        public const string SALEMASTER = "SALEMASTER";
        public const string SaltMast = "SaltMast";
        public const string Sampleby = "Sampleby";
        /// <summary>
        /// SERVICE, ServiceLabDept and Settings sort SERVICE first as the prefix, then Settings
        /// because t ranks after r.
        /// </summary>
        public const string SERVICE = "SERVICE";
        public const string ServiceLabDept = "ServiceLabDept";
        public const string Settings = "Settings";
        /// <summary>
        /// SGENDER sorts after Settings because g ranks after e after S. The summarized SMSOutBox
        /// follows it.
        /// </summary>
        public const string SGENDER = "SGENDER";
        ///<summary>
        ///Table to get thee sms message send to phone numbers
        ///</summary>
        public const string SMSOutBox = "SMSOutBox";
        /// <summary>
        /// sourcemast and sourcereferedtype sort m before r. Ap_Change_Source is a separate value.
        /// </summary>
        public const string sourcemast = "sourcemast";
        public const string sourcereferedtype = "sourcereferedtype";
        /// <summary>
        /// SPELLCHECK and SpilitDatabaseLog sort e before i after Sp. SPLMAST follows because l
        /// ranks after i.
        /// </summary>
        public const string SPELLCHECK = "SPELLCHECK";
        public const string SpilitDatabaseLog = "SpilitDatabaseLog";
        /// <summary>
        /// SPLMAST, splwiseDPTCONSCUT and splwiseSERV share spl in two casings. SPLMAST sorts first
        /// because m ranks ahead of w.
        /// </summary>
        public const string SPLMAST = "SPLMAST";
        public const string splwiseDPTCONSCUT = "splwiseDPTCONSCUT";
        public const string splwiseSERV = "splwiseSERV";
        public const string SRTWISE = "SRTWISE";
        /// <summary>
        /// State and STAX sort t before x after Sta. ERP_StateMast is a separate value.
        /// </summary>
        public const string State = "State";
        public const string STAX = "STAX";
        /// <summary>
        /// The Store_ names sort Appdefinition, Appdeptr, Approval, Apptype, CashSetting, ItemTag,
        /// ItemTagTr and Returnmast. They come before Storebill because the underscore ranks ahead
        /// of b.
        /// </summary>
        public const string Store_Appdefinition = "Store_Appdefinition";
        public const string Store_Appdeptr = "Store_Appdeptr";
        public const string Store_Approval = "Store_Approval";
        public const string Store_Apptype = "Store_Apptype";
        public const string Store_CashSetting = "Store_CashSetting";
        public const string Store_ItemTag = "Store_ItemTag";
        public const string Store_ItemTagTr = "Store_ItemTagTr";
        public const string Store_Returnmast = "Store_Returnmast";
        /// <summary>
        /// Storebill, StoreBillCertificateTr, storebillhd and storebilltr mix Store and store.
        /// StoreDocCertificateTr and StoreHistCertificateTr put Doc and Hist after Store, matching
        /// the infix layout used by the ERP_Store_ ReelNo names.
        /// </summary>
        public const string Storebill = "Storebill";
        public const string StoreBillCertificateTr = "StoreBillCertificateTr";
        public const string storebillhd = "storebillhd";
        public const string storebilltr = "storebilltr";
        public const string StoreDocCertificateTr = "StoreDocCertificateTr";
        /// <summary>
        /// storegroups, StoreHistCertificateTr, StoreItemLink, StoreMenuItem, storepageset,
        /// StoreReorder, storerformat, storesystun, StoreUserPer and storeUSERrole sort g, H, I, M,
        /// p, R, r-f, s, U, U. StoreUserPer comes before storeUSERrole because, after StoreUser, P
        /// ranks ahead of r.
        /// </summary>
        public const string storegroups = "storegroups";
        public const string StoreHistCertificateTr = "StoreHistCertificateTr";
        public const string StoreItemLink = "StoreItemLink";
        public const string StoreMenuItem = "StoreMenuItem";
        public const string storepageset = "storepageset";
        public const string StoreReorder = "StoreReorder";
        public const string storerformat = "storerformat";
        public const string storesystun = "storesystun";
        public const string StoreUserPer = "StoreUserPer";
        public const string storeUSERrole = "storeUSERrole";
        /// <summary>
        /// Surgery and SURGERYTYP share surgery in two casings, the shorter first.
        /// </summary>
        public const string Surgery = "Surgery";
        public const string SURGERYTYP = "SURGERYTYP";
        public const string SXMAS = "SXMAS";
        /// <summary>
        /// systemtunning, SYSTUN and SYSTUN_HISTORY sort e before u after syst, then SYSTUN before
        /// its _HISTORY form.
        /// </summary>
        public const string systemtunning = "systemtunning";
        public const string SYSTUN = "SYSTUN";
        public const string SYSTUN_HISTORY = "SYSTUN_HISTORY";
        /// <summary>
        /// Table_1 is followed by tagmemo because b ranks ahead of g after Ta.
        /// </summary>
        public const string Table_1 = "Table_1";
        public const string tagmemo = "tagmemo";
        /// <summary>
        /// Target_DayClose, Target_TDS and Target_UndoDayClose put every underscore form ahead of
        /// TargetBill, TARGETMenuitem and TARGETUSERPERM.
        /// </summary>
        public const string Target_DayClose = "Target_DayClose";
        public const string Target_TDS = "Target_TDS";
        public const string Target_UndoDayClose = "Target_UndoDayClose";
        public const string TargetBill = "TargetBill";
        public const string TARGETMenuitem = "TARGETMenuitem";
        public const string TARGETUSERPERM = "TARGETUSERPERM";
        public const string Tarpageset = "Tarpageset";
        /// <summary>
        /// taxcategory follows Tarpageset because x ranks after r after Ta. ERP_Store_TaxCategory
        /// is a separate value.
        /// </summary>
        public const string taxcategory = "taxcategory";
        /// <summary>
        /// tcmas and TCMASTER share tcmas in two casings, the shorter first.
        /// </summary>
        public const string tcmas = "tcmas";
        public const string TCMASTER = "TCMASTER";
        /// <summary>
        /// tds_transiction sorts ahead of tdsmaster because the underscore ranks ahead of m.
        /// ERP_TDSPayment and the other ERP_TDS names are separate values.
        /// </summary>
        public const string tds_transiction = "tds_transiction";
        public const string tdsmaster = "tdsmaster";
        /// <summary>
        /// TempForTest, TEMPOPDS and tempreg sort F, O, r after temp.
        /// </summary>
        public const string TempForTest = "TempForTest";
        public const string TEMPOPDS = "TEMPOPDS";
        public const string tempreg = "tempreg";
        /// <summary>
        /// testfrm, testlib, TestLib_NormalValue, testlibHEAD, Testlibtr and TESTLINT share test in
        /// several casings. testlib comes before its longer forms, the underscore form comes before
        /// HEAD and tr, and TESTLINT comes last because n ranks after b.
        /// </summary>
        public const string testfrm = "testfrm";
        public const string testlib = "testlib";
        public const string TestLib_NormalValue = "TestLib_NormalValue";
        public const string testlibHEAD = "testlibHEAD";
        public const string Testlibtr = "Testlibtr";
        public const string TESTLINT = "TESTLINT";
        public const string TimeRates = "TimeRates";
        /// <summary>
        /// The twenty-seven tmp names from tmpaccount to tmpTotalRev mix tmp, Tmp and TMP. Sorted
        /// with case ignored, they run by the letters after tmp, so TMPBILLPRINTSETUP sits between
        /// tmpaccount and TMPBILLTRL.
        /// </summary>
        public const string tmpaccount = "tmpaccount";
        public const string TMPBILLPRINTSETUP = "TMPBILLPRINTSETUP";
        public const string TMPBILLTRL = "TMPBILLTRL";
        public const string tmpconperf = "tmpconperf";
        public const string tmpconspanel = "tmpconspanel";
        public const string tmpDepList = "tmpDepList";
        public const string tmpdptser = "tmpdptser";
        public const string tmpgraph = "tmpgraph";
        public const string tmpgtrial = "tmpgtrial";
        public const string tmpheadings = "tmpheadings";
        public const string tmphospsumm = "tmphospsumm";
        public const string tmpicdreg = "tmpicdreg";
        public const string TmpInvestgation = "TmpInvestgation";
        public const string tmpirevenue = "tmpirevenue";
        public const string tmpledger = "tmpledger";
        public const string TmpNewInvestgation = "TmpNewInvestgation";
        /// <summary>
        /// TMPPACKPRIN and tmppackprn differ by the i in PRIN, and sort i before n.
        /// TmpPanelremarKletter and TmpPanelWisePList follow because a ranks ahead of c.
        /// </summary>
        public const string TMPPACKPRIN = "TMPPACKPRIN";
        public const string tmppackprn = "tmppackprn";
        public const string TmpPanelremarKletter = "TmpPanelremarKletter";
        public const string TmpPanelWisePList = "TmpPanelWisePList";
        public const string tmproompanel = "tmproompanel";
        public const string tmproomstay = "tmproomstay";
        public const string tmpsearch = "tmpsearch";
        public const string tmpstock = "tmpstock";
        public const string tmptable = "tmptable";
        public const string TMPTABLIST = "TMPTABLIST";
        public const string tmpTotalRev = "tmpTotalRev";
        /// <summary>
        /// TPAMast and TPATr form a pair, M before T.
        /// </summary>
        public const string TPAMast = "TPAMast";
        public const string TPATr = "TPATr";
        /// <summary>
        /// TransferLog and TTYPE sort r before T after T. Ap_transfer_Mast is a separate value.
        /// </summary>
        public const string TransferLog = "TransferLog";
        public const string TTYPE = "TTYPE";
        /// <summary>
        /// UnitMast, unmappedcodes and UpdatePasswordLog sort i, m, p after U, with case ignored.
        /// </summary>
        public const string UnitMast = "UnitMast";
        public const string unmappedcodes = "unmappedcodes";
        public const string UpdatePasswordLog = "UpdatePasswordLog";
        /// <summary>
        /// UserInRole, USERPERM, USERPOWERS, USERROLE and USERROLETR sort I, P-E, P-O, R, R-T after
        /// USER.
        /// </summary>
        public const string UserInRole = "UserInRole";
        public const string USERPERM = "USERPERM";
        public const string USERPOWERS = "USERPOWERS";
        public const string USERROLE = "USERROLE";
        public const string USERROLETR = "USERROLETR";
        /// <summary>
        /// VCHRTYPE, VendorItemRate, VERTAB, Vimlink and visittypeconsultantrate sort C, e-n, e-r,
        /// i-m, i-s after V.
        /// </summary>
        public const string VCHRTYPE = "VCHRTYPE";
        public const string VendorItemRate = "VendorItemRate";
        public const string VERTAB = "VERTAB";
        public const string Vimlink = "Vimlink";
        public const string visittypeconsultantrate = "visittypeconsultantrate";
        /// <summary>
        /// WebReportSettings ends the sorted run. Ap_BloodRequest, declared after the closing
        /// marker below, sits outside that order. A search for it among the A names will not find
        /// it there, only at the end of the class.
        /// </summary>
        public const string WebReportSettings = "WebReportSettings";
        // Table Name declaration Ended

        public const string Ap_BloodRequest = "Ap_BloodRequest";
    }
    //********                                                 @Table Name Ended            ******************//
}
