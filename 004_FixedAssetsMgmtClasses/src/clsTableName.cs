/*
 * Collects the database table names as string constants, so the schema routines and queries in the
 * other classes can refer to them by field instead of by literal.
 */
using System.Data.Common;
using TelreTor;

namespace FixedAssetsMgmtClasses
{
	public class clsTableName
	{
		public const string FixedAssets ="ERP_FA_FixedAssets";
		public const string AMC= "ERP_FA_AMCS";
		public const string Vendor= "ERP_Vendor";
		public const string UserRoleTable ="ERP_UserRole";
		public const string LoginStateTable = "ERP_LoginState";
		public const string Complaints= "ERP_FA_Complaints";
		public const string AssetLocation = "ERP_FA_LocationTR";
		public const string LocationMaster = "ERP_FA_LocationMaster";
        public const string LocationMasterNew = "ERP_FA_LocationMasterNew";
        public const string ItemMaster = "ERP_Store_ItemMaster";
        public const string CommonContacts = "ERP_commoncontacts";
        /// <summary>
        /// Patient and Bills are lower-case and have no ERP_ prefix. clsPatient passes Patient as
        /// the table name for its joined results.
        /// </summary>
        public const string Patient = "patient";
        public const string Bills = "bills";
        public const string UserTR = "FA_UserTR";
        public const string ERPType = "ERP_type";
    }
}
