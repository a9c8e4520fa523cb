/*
 * Stores and loads company details in the CompanyInfo table. InsertCompInfo adds a row through
 * Common.UpdateTable. GetCompanyInfo copies the first row's name and address columns into static
 * clsCompanyInfo fields, and leaves them unchanged when the table is empty.
 */
using System;

namespace TelreTor
{
	public class clsTuning
	{
		public static String tbName="CompanyInfo";		

		public bool InsertCompInfo(string strCompName, string strAddr1, string strAddr2, string strAddr3)
		{ 
			ColumnDataCollection clmArr = new   ColumnDataCollection();
			
			clmArr.Add("CompanyName",strCompName);
			clmArr.Add("Add1",strAddr1);
			clmArr.Add("Add2",strAddr2);
			clmArr.Add("Add3",strAddr3);
			
			Common.UpdateTable(clsTuning.tbName, clmArr, PridalinUpdateTableType.Insert, "", null,null ); 
			// True is returned whenever UpdateTable returns without throwing.
			return true;
		}

		public void GetCompanyInfo()
		{
			System.Data.DataTable objTable;
			string strSQL;

			strSQL = "Select * from " + clsTuning.tbName ;
			
			objTable = Common.GetTable(strSQL,"Comp", null, null ,0 );
			if(objTable.Rows.Count!=0)
			{
				clsCompanyInfo.companyName=Common.MyCStr(objTable.Rows[0]["CompanyName"]);
				clsCompanyInfo.companyAddress1=Common.MyCStr(objTable.Rows[0]["Add1"]);
				clsCompanyInfo.companyAddress2=Common.MyCStr(objTable.Rows[0]["Add2"]);
				clsCompanyInfo.companyAddress3=Common.MyCStr(objTable.Rows[0]["Add3"]);
			}
		}
	}
}
