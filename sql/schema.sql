-- Tables of the larger hospital/ERP database that the fixed-assets service (005) and the
-- blood-bank site (003) read but never create. The programs create and extend their own tables
-- at start (clsCommon.CreateAllTables, clsCreateTables.createAllAP_BloodBankTables).
-- Load it into the SQL Server (or its stand-in: stubs/SqlServer --script sql/schema.sql).

-- Company details for report headers (001 clsTuning, clsHTML, clsWindowPrint)
create table CompanyInfo (CompanyName varchar(100), Add1 varchar(100), Add2 varchar(100), Add3 varchar(100))
GO
insert into CompanyInfo (CompanyName, Add1, Add2, Add3) values ('City Hospital', '12 Park Street', 'Chennai', 'India')
GO

-- Fixed-assets service (005)
-- Logins: PWD = SomeVBFunctions.vbcommon.GetEncryptedPassword(Code, password), the hex SHA-256 of
-- "Code:password" (for user u, password p: printf '%s' 'u:p' | sha256sum). Seed: admin / admin.
create table ERP_UserRole (Code varchar(20) not null primary key, PWD varchar(100))
GO
insert into ERP_UserRole (Code, PWD) values ('admin', '8da193366e1554c08b2870c50f737b9587c3372b656151c4a96028af26f51334')
GO
create table ERP_LoginState (Code varchar(20) not null primary key, UID varchar(20), LoginTime datetime,
  MachineId varchar(50), MachineName varchar(100), APPNAME varchar(50))
GO
-- Vendors: the service joins contract and complaint vendors to ERP_Vendor in some lists and to
-- ERP_commoncontacts in others, so every vendor is in both with the same code.
create table ERP_Vendor (Code varchar(20) not null primary key, Name varchar(100), notinuse bit)
GO
create table ERP_commoncontacts (code varchar(20) not null primary key, name varchar(100))
GO
insert into ERP_Vendor (Code, Name, notinuse) values ('V001', 'Alpha Medical Services', 0)
GO
insert into ERP_Vendor (Code, Name, notinuse) values ('V002', 'Zenith Biomed', null)
GO
insert into ERP_Vendor (Code, Name, notinuse) values ('V003', 'Closed Vendor', 1)
GO
insert into ERP_commoncontacts (code, name) values ('V001', 'Alpha Medical Services')
GO
insert into ERP_commoncontacts (code, name) values ('V002', 'Zenith Biomed')
GO
insert into ERP_commoncontacts (code, name) values ('V003', 'Closed Vendor')
GO
create table ERP_Store_ItemMaster (code varchar(20) not null primary key, name varchar(100), fixedassets bit)
GO
insert into ERP_Store_ItemMaster (code, name, fixedassets) values ('IT001', 'Infusion pump', 1)
GO
insert into ERP_Store_ItemMaster (code, name, fixedassets) values ('IT002', 'Ventilator', 1)
GO
insert into ERP_Store_ItemMaster (code, name, fixedassets) values ('IT003', 'Syringe', 0)
GO
-- patient and bills (one row per admission, bills.pcode = patient.code) are shared with the
-- blood-bank site. The fixed-assets service reads patient.code, name, ADDR1, AGE, SEX and
-- bills.pcode, PATNO, TYP, ROOMNO (selected unqualified: each in one of the two tables only).
create table patient (code varchar(20) not null primary key, name varchar(100), ADDR1 varchar(200), AGE int, SEX varchar(10),
  mobile varchar(20), gname varchar(100))
GO
create table bills (PATNO varchar(20) not null primary key, pcode varchar(20), TYP varchar(20), ROOMNO varchar(20),
  discharge varchar(1), lastroom varchar(20), admission datetime, consinch varchar(20))
GO
insert into patient (code, name, ADDR1, AGE, SEX) values ('P000001', 'Ravi Kumar', '12 Park Street', 45, 'M')
GO
insert into bills (PATNO, pcode, TYP, ROOMNO) values ('IP000001', 'P000001', 'I', '101')
GO
create table ERP_type (ERPTYPE int)
GO
insert into ERP_type (ERPTYPE) values (1)
GO

-- Blood-bank site (003)
-- Logins (Verify.aspx): Username upper-case, Lpass as typed. Seed: admin / admin.
-- patient and bills above carry the site's columns too (mobile, gname; discharge, lastroom,
-- admission, consinch); clsCreateTables adds patient.BLGROUP at the first login.
create table USERROLE (Username varchar(50) not null primary key, Lpass varchar(50))
GO
insert into USERROLE (Username, Lpass) values ('ADMIN', 'admin')
GO
create table consmast (code varchar(20) not null primary key, name varchar(100))
GO
