-- Tables of the larger hospital/ERP database that the fixed-assets service (005) and the
-- blood-bank site (003) read but never create. The programs create and extend their own tables
-- at start (clsCommon.CreateAllTables, clsCreateTables.createAllAP_BloodBankTables).
-- Load it into the SQL Server (or its stand-in: stubs/SqlServer --script sql/schema.sql).

-- Fixed-assets service (005)

-- Blood-bank site (003)
