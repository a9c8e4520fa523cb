/*
 * Data-access helpers that build SQL text, run it on the connection returned by
 * Common.GetConnection("conn"), and hand results back as DataTables. Most reads go through the two
 * getTableByQuery overloads, which close the connection in finally and turn any failure into null.
 * The other methods compose query text or WHERE clauses around them. getAdvancedSearchResult
 * chains getAdvancedSearchWhereClause, which in turn calls getAllColumns, so a failed column
 * lookup shows up as an empty or null result rather than as an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using TelreTor;
using System.Data.Common;
using System.Data;
using System.Data.SqlClient;
using System.Web.UI;

namespace BloodBank
{
/// <summary>
/// Summary description for TableOperation
/// </summary>
public class TableOperation
{
	public TableOperation()
	{
		 
	}
    //To get result from a table
    public static DataTable getTable(string tableName, string whereCon, string columnName = "", string orderBy = "")
    {
        // Builds "select <columnName or *> from <tableName>" and appends WHERE and ORDER BY only
        // when their text is non-blank. For example, ("sys.tables", "", "name", "name") gives
        // "select name from sys.tables order By name". A null whereCon or orderBy throws on Trim
        // inside the try, so the method returns null.
        DbConnection dbcon = null;
        try
        {
            string qry = null;
            dbcon = Common.GetConnection("conn");
            //Create query from passed parameters
            if (Common.MyLen(columnName) > 0)
            {
                qry = "select " + columnName + " from " + tableName;
            }
            else
            {
                qry = "select * from " + tableName;
            }

            if (Common.MyLen(whereCon.Trim())>0)
            {
                qry = qry + " where " + whereCon;
            }
            
            if (Common.MyLen(orderBy.Trim())>0)
            {
                qry = qry + " order By " + orderBy;
            }

            //Execute query and fill the table
            return Common.GetTable(qry, tableName, dbcon, null);
        }
        catch (Exception ex)
        {
                        return null;
        }
        finally
        {
            if (dbcon!=null)
            dbcon.Close();
            
        }
    }
    
    //get the query to fetch all details including designation and department
    public static string getQueryForAllContact()
    {
        // The left outer joins keep contacts whose department or designation code has no match;
        // deptname and Desgname are then null.
        return "select contactInfo.*,deptmast.name deptname,Designation.name as Desgname from contactInfo left Outer join deptmast on contactInfo.department=deptmast.code left Outer join Designation on contactInfo.designation=Designation.code";
    }
    //End

    //To delete one row or multiple rows
    public static bool deleteRows(string tableName, string whrcolumn, string deleteIN)
    {
        // Returns true only when deleteIN is non-empty and Common.PridalinExecuteQuery did not
        // throw. An empty deleteIN runs nothing and returns false.
        DbConnection dbcon = null;
        bool retval = false;

        #region To delete from table
        try
        {
            dbcon = Common.GetConnection("conn");
            if (deleteIN != "")
            {
                string qry = "";

                qry = "Delete From " + tableName + " ";

                // With an empty whrcolumn no WHERE clause is added, so every row of the table is
                // deleted. Otherwise, ("X", "code", "1,2") gives "Delete From X  where code
                // in(1,2)". deleteIN is pasted in as-is, so text values must already carry their
                // own quotes.
                if (whrcolumn != "")
                {
                    qry = qry + " where " + whrcolumn + " in("+ deleteIN + ")";
                }

                Common.PridalinExecuteQuery(qry, dbcon);

                retval = true;
            }

           
        }
        #region catch
        catch (Exception ex)
        {
                        retval = false;
        }
        #endregion
        finally
        {
            if (dbcon!=null)
            dbcon.Close();
        }
        #endregion

        return retval;

    }
    //End
    //getting Advanced Search results by passing the table name and search text
    public static DataTable getAdvancedSearchResult(string tableName, string searchText)
    {
        try
        {
            // If the WHERE builder returns an empty string, the query ends in "where " and fails.
            // getTableByQuery returns null for that instead of throwing, so this method can return
            // null rather than the empty table built in the catch.
            string getQry = "select * from " + tableName + " where " + getAdvancedSearchWhereClause(tableName, searchText);
            DataTable resTable = getTableByQuery(getQry);
            return resTable;
        }
        catch (Exception ex)
        {
            return new DataTable();
        }
        finally
        { }
    }
    public static DataTable getConsultant(string tablename,string searchText)
    {
        try
        {
            
           // Returns the code and name of every row flagged isbldbank = 1 in the given table.
           string qry = "select code,name from " + tablename + " where  isbldbank = 1 "; 
            
            DataTable resTable = getTableByQuery(qry);
            return resTable;
        }
        catch (Exception ex)
        {
            return new DataTable();
        }
     
    }

    public static DataTable getAdmittedPatient(string searchText)
    {
        string qry = "";
        // Selects inpatient bills (typ 'I') that are not discharged, meaning discharge is null or
        // 'N', and whose patient name contains the search text.
        qry = "select Bills.patno,Patient.Name,patient.addr1,patient.mobile,bills.lastroom,bills.admission,PATIENT.blgroup,PATIENT.GNAME  from bills left outer join patient on bills.pcode=patient.code  where bills.typ ='I' and (bills.discharge is null or bills.discharge='N') AND Patient.Name LIKE '%' + @SEARCHTEXT + '%'";
        // Uppercasing the whole statement leaves 'I', 'N' and the @SEARCHTEXT placeholder
        // unchanged, because they are already uppercase, so the parameter still binds.
        qry=qry.ToUpper();


        // A null text becomes empty, which gives LIKE '%%' and matches every patient with a
        // non-null name.
        return TableOperation.getTableByQuery(qry, new SqlParameter("@SEARCHTEXT", (searchText ?? "").ToUpper()));
    }
    
    //End
    //Getting Advanced Search WHERE condition from the table which we are going to deal with
    public static string getAdvancedSearchWhereClause(string tableName, string searchText)
    {
        try
        {
            // Each column name becomes one LIKE test, and the tests are joined with OR. For
            // columns code and name and the text a'b, the result is " code like '%a''b%' or name
            // like '%a''b%'". No columns gives an empty string; a null column table throws and
            // also ends in the catch.
            DataTable columns = getAllColumns(tableName);
            string whereClause = "";
            string safeText = (searchText ?? "").Replace("'", "''");

            for (int i = 0; i < columns.Rows.Count; i++)
            {
                whereClause += " "+columns.Rows[i][0] + " like '%" + safeText + "%'";

                // Adds the separator after every column except the last, so the clause never ends
                // in a trailing "or".
                if (i >= 0 && i < columns.Rows.Count - 1)
                {
                    whereClause += " or";
                }
            }


            // Return whereclause string
            return whereClause;
        }
        catch (Exception ex)
        {
            return "";
        }
        finally
        { }
    }
    //End

    //Getting Advanced Search WHERE condition from the Query which we are going to deal with
    public static string getAdvancedSearchWhereClauseByQuery(string Query, string searchText)
    {
        try
        {
            // Wrapping the query as the derived table "found" with WHERE 1=0 returns its column
            // schema with no rows, so the column names come from the result set itself rather than
            // from information_schema.
            DataTable columns = getTableByQuery("select * from (" + Query + ") found where 1=0");   // its columns, no rows
            string whereClause = "";
            string safeText = (searchText ?? "").Replace("'", "''");

            for (int i = 0; i < columns.Columns.Count; i++)
            {
                whereClause += " "+columns.Columns[i].ColumnName + " like '%" + safeText + "%'";

                if (i >= 0 && i < columns.Columns.Count - 1)
                {
                    whereClause += " or";
                }
            }


            // Return whereclause string
            return whereClause;
        }
        catch (Exception ex)
        {
            return "";
        }
        finally
        { }
    }
    //End
    
    public static DataTable getTableByQuery(string qry)
    {
        SqlConnection sqcon = null;

        try
        {
            // The connection is cast to SqlConnection, so any other connection type makes the cast
            // throw and the method returns null. SqlDataAdapter.Fill opens a closed connection
            // itself. Only the first result set is returned; a statement that yields none throws
            // on Tables[0] and also returns null.
            sqcon = (SqlConnection)Common.GetConnection("conn");
           
            SqlDataAdapter adpt = new SqlDataAdapter(qry, sqcon);
            DataSet ds = new DataSet();
            adpt.Fill(ds);
            return ds.Tables[0];
        }
        catch (Exception ex)
        {
            return null;
        }
        finally
        {
            if (sqcon!=null)
            sqcon.Close();
        }
    }

    //Run a query with parameter values
    public static DataTable getTableByQuery(string qry, params SqlParameter[] parameters)
    {
        // A call with only a query string binds to the overload above, because C# prefers a
        // method's normal form over its params-expanded form. Each SqlParameter joins this
        // command's collection, so the same instance cannot be reused in another call.
        SqlConnection sqcon = null;

        try
        {
            sqcon = (SqlConnection)Common.GetConnection("conn");

            SqlDataAdapter adpt = new SqlDataAdapter(qry, sqcon);
            // This is null only when a caller passes null explicitly; an omitted parameter list
            // arrives as an empty array.
            if (parameters != null)
            {
                adpt.SelectCommand.Parameters.AddRange(parameters);
            }
            DataSet ds = new DataSet();
            adpt.Fill(ds);
            return ds.Tables[0];
        }
        catch (Exception ex)
        {
            return null;
        }
        finally
        {
            if (sqcon != null)
            sqcon.Close();
        }
    }

    //Get all columns from a table
    public static DataTable getAllColumns(string tableName)
    {
        try
        {
            // Matches on table_name alone, so same-named tables in different schemas all
            // contribute their columns. A null name becomes empty.
            string getAllColumns = "select column_name from information_schema.columns where table_name = @tableName";
            return getTableByQuery(getAllColumns, new SqlParameter("@tableName", tableName ?? ""));
        }
        catch (Exception ex)
        {
            return new DataTable();
        }
        finally
        { }
    }
    //End
    //This function is to return a value from a table with specified columnname
    public static string getMasterValue(string tableName, string columnCode, string codeValue, string rtnColumn)
    {
        try
        {
            string qry = null;
            
            // Only the lookup value is a parameter; the table and column names are spliced into
            // the text. For example, ("deptmast", "code", "5", "name") runs "Select name from
            // deptmast where code = @codeValue".
            qry = "Select " + rtnColumn + " from " + tableName + " where " + columnCode + " = @codeValue";

            DataTable dt = getTableByQuery(qry, new SqlParameter("@codeValue", codeValue ?? ""));

            // The first row is read by rtnColumn, so rtnColumn must equal the result column's
            // name. No matching row, a null table, or a qualified name such as t.name all throw
            // here, and the method returns an empty string.
            return Common.MyCStr(dt.Rows[0][rtnColumn]); 
        }
        catch (Exception ex)
        {
            return "";
        }
    }
    //End
    public static DataSet getMultiTableResult()
    {
        return null;
    }
    //End

    protected string getallTableName()
    {
        // Produces C# source text with one line per table in sys.tables, sorted by name and
        // trimmed, in the form public const string X = "X";. With no tables, strOut stays null.
        DataTable dt=getTable("sys.tables","","name","name");
        string strOut=null;
        foreach (DataRow dr in dt.Rows)
        {
            strOut = strOut + "public const string " + dr["name"].ToString().Trim() + " = \"" +  dr["name"].ToString().Trim() + "\";" + Environment.NewLine;
        }
        return strOut;
    }
    
}
}
