namespace FixedAssetsMgmtClasses
{
    /// <summary>
    /// Kind of a service contract, stored as an int in ERP_FA_AMCS.SerContractTyp.
    /// </summary>
    public enum SERVICECONTRACTTYPE
    {
        AMC = 0,
        WARRANTY = 1
    }
}
