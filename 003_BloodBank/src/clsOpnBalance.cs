/*
 * Imports opening stock from an XML string into Ap_CompStock and Ap_CompStockTR inside one
 * database transaction. Each Item element with attributes under the Items root becomes a header
 * row and a linked transaction row, whose stockcode is the header's code. Both codes continue from
 * the tables' current maximums. Known attributes fill columns of one or both rows, and unknown
 * ones are ignored. The method returns true after commit, or rolls back and returns false on any
 * exception, closing the connection whenever one was obtained.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using System.Xml;
using TelreTor;
using System.IO;
namespace BloodBank 
{
    public class clsOpnBalance
    {
        public bool parseAndSave(string XMLItems)
        {
            DbConnection con = null;
            DbTransaction tran = null;
            try
            {
                if (con==null)
                    con = Common.GetConnection("Conn");
                // Every insert below passes this connection and transaction, so the whole document
                // is committed or rolled back together.
                tran = con.BeginTransaction();

                string ID, ID1;
                XmlDocument parser = new XmlDocument();
                // With no resolver, DTDs and external entities referenced by the input are not
                // fetched while loading.
                parser.XmlResolver = null;
                parser.Load(new StringReader(XMLItems));
                ColumnDataCollection itemHeaderData = null;
                ColumnDataCollection itemTrnData = null;

                // The next codes continue from the current maximum. The fallback seed is
                // incremented before its first use, so the seed itself is never inserted.
                DataTable tbl = TableOperation.getTable("Ap_CompStock", "","max(code) as code");
                if (tbl != null && tbl.Rows.Count > 0 && TelreTor.Common.MyLen(tbl.Rows[0]["code"]) > 0)
                {
                    ID = TelreTor.Common.MyCStr(tbl.Rows[0]["code"]);
                }
                else
                {
                    ID = "CSE0000000";
                }

                tbl = TableOperation.getTable("Ap_CompStockTR", "", "max(code) as code");
                if (tbl != null && tbl.Rows.Count > 0 && TelreTor.Common.MyLen(tbl.Rows[0]["code"]) > 0)
                {
                    ID1 = TelreTor.Common.MyCStr(tbl.Rows[0]["code"]);
                }
                else
                {
                    ID1 = "CSD0000000";
                }


                // Only a root element named Items is read, and only its direct Item children;
                // names match case-sensitively.
                foreach (XmlNode mainNode in parser.ChildNodes)
                {
                    if (mainNode.NodeType == XmlNodeType.Element && mainNode.Name == "Items")
                        foreach (XmlNode Node in mainNode.ChildNodes)
                        {
   
                            if (Node.NodeType == XmlNodeType.Element && Node.Name == "Item")
                            {

                              
                                // An Item without attributes is skipped and uses no codes.
                                // Otherwise both codes advance, even if neither row is inserted
                                // later.
                                if (Node.Attributes.Count > 0)
                                {
                                    itemHeaderData = new ColumnDataCollection();
                                    itemTrnData = new ColumnDataCollection();
                                    ID = TelreTor.Common.incval(ID);
                                    ID1 = TelreTor.Common.incval(ID1);
                                    itemHeaderData.Add("code", ID);
                                    itemTrnData.Add("code", ID1);
                                    itemTrnData.Add("stockcode", ID);
                                    foreach (XmlAttribute attr in Node.Attributes)
                                    {
                                        if (attr.Name == "BlGroup")
                                        {
                                            itemHeaderData.Add("blgroup", TelreTor.Common.MyCStr(attr.Value));
                                        }
                                        else if (attr.Name=="BlComp")
                                        {
                                            // The component name is copied from AP_BloodCompMast
                                            // at import time, so the transaction row stores both
                                            // the code and the name.
                                            itemTrnData.Add("compcode", TelreTor.Common.MyCStr(attr.Value));
                                            itemTrnData.Add("compname", TableOperation.getMasterValue("AP_BloodCompMast","code", TelreTor.Common.MyCStr(attr.Value),"name"));
                                        }
                                        else if (attr.Name == "UnitNo")
                                        {
                                            itemHeaderData.Add("unitno", TelreTor.Common.MyCStr(attr.Value));
                                        }
                                        else if (attr.Name == "ExpiryDate")
                                        {
                                            itemHeaderData.Add("expirydate", TelreTor.Common.MyCStr(attr.Value));
                                        }
                                        else if (attr.Name == "Qty")
                                        {
                                            // Qty is written to both rows, and Date is too, so the
                                            // header and the transaction share quantity and date.
                                            itemHeaderData.Add("qty", TelreTor.Common.MyCStr(attr.Value));
                                            itemTrnData.Add("qty", TelreTor.Common.MyCStr(attr.Value));
                                        }
                                        else if (attr.Name == "Date")
                                        {
                                            itemHeaderData.Add("idate", TelreTor.Common.MyCStr(attr.Value));
                                            itemTrnData.Add("idate", TelreTor.Common.MyCStr(attr.Value));
                                        }
                                    }
                                    itemHeaderData.Add("tc", "OP");
                                    // ri 1 marks a receipt. The stock queries in clsQuery total
                                    // qty*ri and treat ri -1 as an issue.
                                    itemTrnData.Add("ri", 1);
                                    // code and tc are always present, so the header is inserted
                                    // only when at least one of BlGroup, UnitNo, ExpiryDate, Qty
                                    // or Date was given.
                                    if (itemHeaderData.Count > 2)
                                    {
                                        TelreTor.Common.UpdateTable("Ap_CompStock", itemHeaderData, PridalinUpdateTableType.Insert, "", con, tran);
                                    }
                                    // code, stockcode and ri are always present, so the
                                    // transaction row needs at least one of BlComp, Qty or Date.
                                    if (itemTrnData.Count > 3)
                                    {
                                        TelreTor.Common.UpdateTable("Ap_CompStockTR", itemTrnData, PridalinUpdateTableType.Insert, "", con, tran);
                                    }
                                }
                            }
                        }
                }
                tran.Commit();
                return true;
            }
            catch (Exception ex)
            {
                // A failure on any item undoes every row already inserted for this document, and
                // the exception is not passed on.
                if (tran != null) tran.Rollback();
                return false;
            }
            finally{
                if (con != null) con.Close();
            }

        }
    }
}
