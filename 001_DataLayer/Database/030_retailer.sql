-- Retailers. The retailer core: one master table keyed by Retailer_id (= bp_id) that every
-- retailer writer stores into, a retailer-user assignment, a retailer-distributor mapping and a
-- retailer-program table; the model's retailer sets become views over them. Distributors stay rows
-- of the table "VW_BP_DIST"; documents/photos stay rows of the table "VW_bp_collaterals".
DROP TABLE "VW_Retailer", "VW_CRMRetailer", "VW_Retailer_History", "VW_BP_RET", "VW_RETAILERS_DETAILS",
  "VW_BP_RET_THREE_D_CONTEST", "VW_BP_RET_DISPLAY_CONTEST", "VW_BP_Mapping", "VW_BP_Mapping_SalesEntry",
  "VW_bp_collaterals_ProfileImage";

CREATE SEQUENCE retailer_id_seq START 50000001;
CREATE TABLE "Retailer_Master" (
    "Ret_ID" bigint PRIMARY KEY DEFAULT nextval('retailer_id_seq'),
    "Retailer_id" citext UNIQUE NOT NULL,                -- defaults to Ret_ID as text (trigger)
    "New_To_RC" citext, "Firm_Name" citext, "First_Name" citext, "Last_Name" citext,
    "Primary_Mobile" citext, "Secondary_Mobile" citext, "Telephone" citext, "Email" citext,
    "Retailer_DoB" timestamp, "Ret_Gender" citext,
    "Shop_Address1" citext, "Shop_Address2" citext, "Shop_Address3" citext, "Shop_Address4" citext,
    "State" citext, "District" citext, "PINCode" citext, "BlockMandal" citext, "VillageArea" citext,
    "Preferred_Distributor" citext, "Preferred_Distributor2" citext,
    "SEED_Pref_Dist1" citext, "SEED_Pref_Dist2" citext, "SEED_Pref_Dist3" citext,
    "AssignTo" integer NOT NULL DEFAULT 0,                -- user_id of the assigned field user (0 = none)
    "ChequeNo" citext, "ChequeDate" timestamp, "ChequeAmount" numeric(18,2), "BankName" citext,
    "Pesticide_Number" citext, "PesticideValidityDate" timestamp, "PAN_Number" citext,
    "Ser_Tax_Number" citext, "VAT_Number" citext, "AadharNumber" citext,
    "Seed_Licence_No" citext, "Seed_Licence_Expiry" timestamp, "Govt_Proof" integer, "Identity_Number" citext,
    "Annual_Turnover" numeric(18,2), "Raltevio_Turnover" numeric(18,2) NOT NULL DEFAULT 0,
    "Shop_Opening_Date" timestamp, "Revenue_Category" citext, "Contributor_Type" citext, "Counter_Type" citext,
    "Existing_Company1" citext, "Company1_Annual_Turnover" numeric(18,2) NOT NULL DEFAULT 0,
    "Existing_Company2" citext, "Company2_Annual_Turnover" numeric(18,2) NOT NULL DEFAULT 0,
    "Existing_Dist_Other_Company" citext,
    "Terms_Auth" boolean, "Marital_Status" citext, "Wed_aniversary" timestamp, "Spouse_Name" citext, "Spouse_DOB" timestamp,
    "SIO_Approved" citext, "SIO_Approval_Date" timestamp, "SD_Approved" citext, "SD_Approval_Date" timestamp,
    "Verification_Status" citext, "Verification_Code" integer, "Card_Received" citext,
    "ExistingPioneerSeedsRetailer" citext, "PioneerParivarMember" citext, "PioneerParivarRetailerID" citext,
    "bp_name_type" citext, "bp_lati" citext, "bp_long" citext,
    "TerritoryCode" citext, "SubTerritoryCode" citext, "SEEDSubTerritoryCode" citext, "MU_Code" citext,
    "LOB" citext, "Retailer_Status" citext, "EnrollmentSource" citext, "EnrolledBy" citext,
    "TempId" citext, "Contribution_Tag_2014" citext, "Contribution_Tag_2015" citext, "Identity_flag" boolean,
    "IsDocumentRejected" boolean, "DocumentRejectionReason" citext,
    "CardNo_CP" citext, "CardNo_SEEDS" citext, "EXISTING_PAYBACK_CARDNO" citext,
    "NewROOTS_ID" citext, "OldCP_ID" citext, "OldSeeds_ID" citext,
    "IsWhatsApp" boolean, "IsGPay" citext, "GooglePayNo" citext,
    "UPI_TYPE_firm" integer, "UPI_TYPE_Personal" integer, "UPI_ID_firm" citext, "UPI_ID_personal" citext,
    "AgentRemarks" citext, "SIORemarks" citext, "TBLRemarks" citext,
    -- loyalty/program figures shown in the bp_* lists
    "bp_loyalty_id" citext, "bp_loyalty_card_type" citext, "bp_lasttrans_dt" timestamp, "bp_qual_dt" timestamp,
    "bp_lastredeem_dt" timestamp, "bp_data_entry_till" timestamp, "bp_data_verified_till" timestamp,
    "bp_data_tobeverified_by" citext, "ThreeDContest" boolean NOT NULL DEFAULT false,
    "CreatedBy" citext, "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp,
    "Modifiedby" citext, "ModifiedOn" timestamp, "RecordStatus" boolean NOT NULL DEFAULT true
);
CREATE FUNCTION retailer_master_id() RETURNS trigger LANGUAGE plpgsql AS $$
BEGIN NEW."Retailer_id" := coalesce(NEW."Retailer_id", NEW."Ret_ID"::text); RETURN NEW; END $$;
CREATE TRIGGER retailer_master_id BEFORE INSERT ON "Retailer_Master" FOR EACH ROW EXECUTE FUNCTION retailer_master_id();

-- Retailer -> field user (VW_BP_RET.User_Id; also every Retailer_Master.AssignTo > 0).
CREATE TABLE "BP_User" ("bp_id" citext NOT NULL, "User_Id" bigint NOT NULL, PRIMARY KEY ("bp_id", "User_Id"));
-- Retailer -> distributor (VW_BP_DIST.bp_id) in a territory (also Preferred_Distributor/2 of the master).
CREATE TABLE "BP_Mapping" ("bp_id" citext NOT NULL, "parent_bp_id" citext NOT NULL, "TerritoryCode" citext);
-- Retailer -> contest program (VW_BP_RET_THREE_D_CONTEST / _DISPLAY_CONTEST).
CREATE TABLE "BP_Program" ("bp_id" citext NOT NULL, "ProgramId" integer NOT NULL, "Contest" citext NOT NULL DEFAULT '3D'); -- '3D' or 'DISPLAY'

CREATE VIEW "VW_Retailer" AS SELECT "Ret_ID"::numeric(18,0) AS "Ret_ID", "Retailer_id", "New_To_RC", "Firm_Name", "First_Name", "Last_Name",
  "Primary_Mobile", "Secondary_Mobile", "Telephone", "Email", "Retailer_DoB"::date AS "Retailer_DoB", "Ret_Gender",
  "Shop_Address1", "Shop_Address2", "Shop_Address3", "Shop_Address4", "State", "District", "PINCode",
  "Preferred_Distributor", "Preferred_Distributor2", "AssignTo", "ChequeNo", "ChequeDate"::date AS "ChequeDate", "ChequeAmount",
  "BankName", "Pesticide_Number", "PAN_Number", "Ser_Tax_Number", "VAT_Number", "Annual_Turnover", "Raltevio_Turnover",
  "Shop_Opening_Date", "Revenue_Category", "Contributor_Type", "Counter_Type", "Existing_Company1", "Company1_Annual_Turnover",
  "Existing_Company2", "Company2_Annual_Turnover", "Terms_Auth", "Marital_Status", "Wed_aniversary"::date AS "Wed_aniversary",
  "Spouse_Name", "Spouse_DOB"::date AS "Spouse_DOB", "SIO_Approved", "SIO_Approval_Date", "SD_Approved", "SD_Approval_Date",
  "Verification_Status", "Card_Received", "CreatedBy", "CreatedOn"::date AS "CreatedOn", "Modifiedby", "ModifiedOn"::date AS "ModifiedOn",
  "RecordStatus", "bp_name_type", "bp_lati", "bp_long", "TerritoryCode", "PesticideValidityDate"::date AS "PesticideValidityDate",
  "AadharNumber", "ExistingPioneerSeedsRetailer", "PioneerParivarMember", "BlockMandal", "VillageArea", "PioneerParivarRetailerID"
  FROM "Retailer_Master";

CREATE VIEW "VW_CRMRetailer" AS SELECT "Ret_ID"::numeric(18,0) AS "Ret_ID", "Retailer_id", "New_To_RC", "Firm_Name", "First_Name", "Last_Name",
  "Primary_Mobile", "Secondary_Mobile", "Telephone", "Email", "Retailer_DoB", "Ret_Gender",
  "Shop_Address1", "Shop_Address2", "Shop_Address3", "Shop_Address4", "State", "District", "PINCode",
  "Preferred_Distributor", "Preferred_Distributor2", "AssignTo", "ChequeNo", "ChequeDate", "ChequeAmount",
  "BankName", "Pesticide_Number", "PAN_Number", "Ser_Tax_Number", "VAT_Number", "Annual_Turnover", "Raltevio_Turnover",
  "Shop_Opening_Date", "Revenue_Category", "Contributor_Type", "Counter_Type", "Existing_Company1", "Company1_Annual_Turnover",
  "Existing_Company2", "Company2_Annual_Turnover", "Terms_Auth", "Marital_Status", "Wed_aniversary",
  "Spouse_Name", "Spouse_DOB", "SIO_Approved", "SIO_Approval_Date", "SD_Approved", "SD_Approval_Date",
  "Verification_Status", "Card_Received", "CreatedBy", "CreatedOn", "Modifiedby", "ModifiedOn",
  "RecordStatus", "TempId", "bp_name_type", "bp_lati", "bp_long", "Contribution_Tag_2014", "Contribution_Tag_2015",
  "SubTerritoryCode", "Identity_flag", "PesticideValidityDate", "AadharNumber", "ExistingPioneerSeedsRetailer",
  "PioneerParivarMember", "BlockMandal", "VillageArea", "PioneerParivarRetailerID", "IsDocumentRejected", "DocumentRejectionReason",
  "LOB", "CardNo_CP", "CardNo_SEEDS", "EXISTING_PAYBACK_CARDNO", "NewROOTS_ID", "OldCP_ID", "OldSeeds_ID", "SEEDSubTerritoryCode"
  FROM "Retailer_Master";

-- Change history: one row per add/edit (Mode), written by the retailer writers.
CREATE TABLE "VW_Retailer_History" (
    "RecordID" bigserial PRIMARY KEY, "Retailer_id" citext, "Mode" citext, "Updation_Time" timestamp NOT NULL DEFAULT localtimestamp,
    "Firm_Name" citext, "First_Name" citext, "Last_Name" citext, "Primary_Mobile" citext, "Secondary_Mobile" citext,
    "Telephone" citext, "Email" citext, "Ret_Gender" citext, "Address" citext, "State" citext, "District" citext, "PINCode" citext,
    "Preferred_Distributor" citext, "Preferred_Distributor2" citext, "AssignTo" citext, "Retailer_DoB" date, "Shop_Address2" citext,
    "Pesticide_Number" citext, "PAN_Number" citext, "Annual_Turnover" numeric(18,2), "Counter_Type" citext, "Terms_Auth" boolean,
    "Marital_Status" citext, "Wed_aniversary" date, "PesticideValidityDate" date, "AadharNumber" citext,
    "ExistingPioneerSeedsRetailer" citext, "PioneerParivarMember" citext, "BlockMandal" citext, "VillageArea" citext,
    "PioneerParivarRetailerID" citext, "Contributor_Type" citext, "LOB" citext, "Seed_Licence_No" citext, "Seed_Licence_Expiry" date,
    "Govt_Proof" integer, "Identity_Number" citext, "Existing_Dist_Other_Company" citext, "bp_lati" citext, "bp_long" citext,
    "Verification_Code" integer, "CP_SubTerritoryCode" citext, "SEED_SubTerritoryCode" citext, "Old_SEED_RetailerId" citext,
    "Old_CP_RetailerId" citext, "Retailer_Status" citext, "MU_Code" citext, "SEED_Pref_Dist1" citext, "SEED_Pref_Dist2" citext,
    "SEED_Pref_Dist3" citext, "GooglePayNo" citext, "UPI_TYPE_firm" integer, "UPI_TYPE_Personal" integer,
    "UPI_ID_firm" citext, "UPI_ID_personal" citext
);
-- Snapshot of a master row into the history (called by the writers with their Mode).
CREATE FUNCTION retailer_history(id text, mode text) RETURNS void LANGUAGE sql AS $$
  INSERT INTO "VW_Retailer_History" ("Retailer_id", "Mode", "Firm_Name", "First_Name", "Last_Name", "Primary_Mobile", "Secondary_Mobile",
    "Telephone", "Email", "Ret_Gender", "Address", "State", "District", "PINCode", "Preferred_Distributor", "Preferred_Distributor2",
    "AssignTo", "Retailer_DoB", "Shop_Address2", "Pesticide_Number", "PAN_Number", "Annual_Turnover", "Counter_Type", "Terms_Auth",
    "Marital_Status", "Wed_aniversary", "PesticideValidityDate", "AadharNumber", "ExistingPioneerSeedsRetailer", "PioneerParivarMember",
    "BlockMandal", "VillageArea", "PioneerParivarRetailerID", "Contributor_Type", "LOB", "Seed_Licence_No", "Seed_Licence_Expiry",
    "Govt_Proof", "Identity_Number", "Existing_Dist_Other_Company", "bp_lati", "bp_long", "Verification_Code", "CP_SubTerritoryCode",
    "SEED_SubTerritoryCode", "Old_SEED_RetailerId", "Old_CP_RetailerId", "Retailer_Status", "MU_Code", "SEED_Pref_Dist1",
    "SEED_Pref_Dist2", "SEED_Pref_Dist3", "GooglePayNo", "UPI_TYPE_firm", "UPI_TYPE_Personal", "UPI_ID_firm", "UPI_ID_personal")
  SELECT "Retailer_id", $2, "Firm_Name", "First_Name", "Last_Name", "Primary_Mobile", "Secondary_Mobile",
    "Telephone", "Email", "Ret_Gender", "Shop_Address1", "State", "District", "PINCode", "Preferred_Distributor", "Preferred_Distributor2",
    "AssignTo"::text, "Retailer_DoB"::date, "Shop_Address2", "Pesticide_Number", "PAN_Number", "Annual_Turnover", "Counter_Type", "Terms_Auth",
    "Marital_Status", "Wed_aniversary"::date, "PesticideValidityDate"::date, "AadharNumber", "ExistingPioneerSeedsRetailer", "PioneerParivarMember",
    "BlockMandal", "VillageArea", "PioneerParivarRetailerID", "Contributor_Type", "LOB", "Seed_Licence_No", "Seed_Licence_Expiry"::date,
    "Govt_Proof", "Identity_Number", "Existing_Dist_Other_Company", "bp_lati", "bp_long", "Verification_Code", "SubTerritoryCode",
    "SEEDSubTerritoryCode", "OldSeeds_ID", "OldCP_ID", "Retailer_Status", "MU_Code", "SEED_Pref_Dist1",
    "SEED_Pref_Dist2", "SEED_Pref_Dist3", "GooglePayNo", "UPI_TYPE_firm", "UPI_TYPE_Personal", "UPI_ID_firm", "UPI_ID_personal"
  FROM "Retailer_Master" WHERE "Retailer_id" = $1 $$;

-- Retailer -> user pairs: the assignment table plus the master's AssignTo.
CREATE VIEW "VW_BP_User" AS
  SELECT "bp_id", "User_Id" FROM "BP_User"
  UNION SELECT "Retailer_id", "AssignTo" FROM "Retailer_Master" WHERE "AssignTo" > 0;

-- The bp_* face of a retailer (no user).
CREATE VIEW "VW_BP_Retailer" AS SELECT "Retailer_id" AS "bp_id",
  trim(coalesce("First_Name", '') || ' ' || coalesce("Last_Name", '')) AS "bp_owner_name", "Firm_Name" AS "bp_name", "bp_name_type",
  "bp_loyalty_id", "bp_loyalty_card_type", "Revenue_Category" AS "bp_Revenue_Classification", "Shop_Address1" AS "bp_add1",
  "Shop_Address2" AS "bp_add2", "State" AS "bp_state", "Primary_Mobile" AS "bp_rmn", "Secondary_Mobile" AS "bp_phone2",
  "Counter_Type" AS "bp_cat", "Contributor_Type" AS "bp_pareto_flag", "CreatedOn" AS "bp_enroll_dt", "bp_lasttrans_dt", "bp_qual_dt",
  "bp_lastredeem_dt", "bp_lati", "bp_long", "RecordStatus" AS "bp_status", "bp_data_entry_till", "bp_data_verified_till",
  "bp_data_tobeverified_by", "ThreeDContest"
  FROM "Retailer_Master";

CREATE VIEW "VW_BP_RET" AS SELECT u."User_Id", r.* FROM "VW_BP_User" u JOIN "VW_BP_Retailer" r ON r."bp_id" = u."bp_id";
CREATE VIEW "VW_RETAILERS_DETAILS" AS SELECT u."User_Id"::integer AS "Emp_ID", r."bp_id", r."bp_owner_name", r."bp_name", r."bp_name_type",
  r."bp_loyalty_card_type", r."bp_add1", r."bp_add2", r."bp_state", r."bp_rmn", r."bp_phone2", r."bp_cat", r."bp_pareto_flag",
  r."bp_enroll_dt", r."bp_lati", r."bp_long", r."bp_status"
  FROM "VW_BP_User" u JOIN "VW_BP_Retailer" r ON r."bp_id" = u."bp_id";
CREATE VIEW "VW_BP_RET_THREE_D_CONTEST" AS SELECT b.*, p."ProgramId" FROM "VW_BP_RET" b JOIN "BP_Program" p ON p."bp_id" = b."bp_id" AND p."Contest" = '3D';
CREATE VIEW "VW_BP_RET_DISPLAY_CONTEST" AS SELECT b.*, p."ProgramId" FROM "VW_BP_RET" b JOIN "BP_Program" p ON p."bp_id" = b."bp_id" AND p."Contest" = 'DISPLAY';

-- Retailer -> distributor: the mapping table plus the master's preferred distributors.
CREATE VIEW "VW_BP_Mapping_SalesEntry" AS
  SELECT "bp_id", "parent_bp_id", "TerritoryCode" FROM "BP_Mapping"
  UNION SELECT "Retailer_id", d, "TerritoryCode" FROM "Retailer_Master",
    unnest(ARRAY["Preferred_Distributor", "Preferred_Distributor2"]) d WHERE coalesce(d, '') <> '';
CREATE VIEW "VW_BP_Mapping" AS SELECT DISTINCT "bp_id", "parent_bp_id" FROM "VW_BP_Mapping_SalesEntry";

-- Documents and photos: rows of "VW_bp_collaterals" (record_id now an identity).
ALTER TABLE "VW_bp_collaterals" ALTER "record_id" ADD GENERATED BY DEFAULT AS IDENTITY,
  ALTER "CreatedOn" SET DEFAULT localtimestamp, ALTER "bp_Coll_date" SET DEFAULT localtimestamp;
CREATE VIEW "VW_bp_collaterals_ProfileImage" AS SELECT "record_id", "coll_type", "bp_id", "coll_url", "CreatedOn"
  FROM "VW_bp_collaterals" WHERE upper("coll_type") = 'RETAILERPROFILE';

-- Volume lines of a retailer (USP_AddEditRetailerMaster's RetailerVolumeXML).
ALTER TABLE "VW_Retailer_Volume" ALTER "RecordID" ADD GENERATED BY DEFAULT AS IDENTITY, ALTER "CreatedOn" SET DEFAULT localtimestamp;

-- Documents uploaded for a mobile number before the enrolment is saved (USP_SaveDoc_Retailer_Img).
CREATE TABLE "Retailer_Doc_Temp" ("Id" serial PRIMARY KEY, "Mobile" citext NOT NULL, "Coll_url" citext NOT NULL,
    "docType" integer, "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp);
-- Fields changed by a master edit, grouped per edit, for the PAYBACK profile update (SentToPB: null = not yet sent).
CREATE TABLE "Retailer_Profile_Change" ("Id" serial PRIMARY KEY, "Retailer_id" citext NOT NULL, "GroupID" uuid NOT NULL,
    "FieldName" citext NOT NULL, "OldValue" citext, "NewValue" citext, "SentToPB" integer,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp);

-- Master data (inserted by whoever needs it): geography, sub-territory coverage, form look-ups.
CREATE TABLE "Geography" ("GeographyCode" citext NOT NULL, "GeographyName" citext, "ParentGeography" citext,
    "GeographyHeadCode" citext, "GeographyHeadName" citext, "GeographyType" citext NOT NULL, "BatchOrder" integer NOT NULL DEFAULT 0);
CREATE TABLE "Pincode_SubTerritory" ("Pincode" citext NOT NULL, "SubTerritoryCode" citext NOT NULL);
CREATE TABLE "Distributor_SubTerritory" ("bp_id" citext NOT NULL, "SubTerritoryCode" citext NOT NULL);
CREATE TABLE "Competitor_Company" ("ID" serial PRIMARY KEY, "Competitor" citext NOT NULL, "Recordstatus" boolean NOT NULL DEFAULT true);
CREATE TABLE "Govt_Proof_Master" ("Code" smallint PRIMARY KEY, "Name" citext NOT NULL);

-- PAYBACK demographics update log (USP_InsertProfileUpdate_PB_API_Response).
ALTER TABLE "VW_PB_RetailerProfileUpdate" ALTER "RecordID" ADD GENERATED BY DEFAULT AS IDENTITY, ALTER "CreatedOn" SET DEFAULT localtimestamp;

-- ==== functions (re-runnable from here) ====
SET client_min_messages = warning;
-- ---- My retailers ----
-- Retailers of a user whose name, owner, id or mobile contains SearchParam.
DROP FUNCTION IF EXISTS USP_GETRETAILERFORSEACH;
CREATE FUNCTION USP_GETRETAILERFORSEACH(UserId citext, SearchParam citext) RETURNS SETOF "VW_BP_RET" LANGUAGE sql AS $$
  SELECT * FROM "VW_BP_RET" WHERE "User_Id"::text = $1 AND (coalesce($2, '') = '' OR strpos("bp_name", $2) > 0
    OR strpos("bp_owner_name", $2) > 0 OR strpos("bp_id", $2) > 0 OR strpos("bp_rmn", $2) > 0) $$;

-- Active retailer ids registered on a mobile number.
DROP FUNCTION IF EXISTS USP_AuthenticateRetailer;
CREATE FUNCTION USP_AuthenticateRetailer(MobileNo citext) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT "Retailer_id" FROM "Retailer_Master" WHERE "Primary_Mobile" = $1 AND "RecordStatus" ORDER BY "Ret_ID" $$;

-- The retailer's PAYBACK card (LCN): its card rows (VW_Retailer_CardPoints), ROOTS card first, else the existing card no.
DROP FUNCTION IF EXISTS retailer_card;
CREATE FUNCTION retailer_card(id citext) RETURNS citext LANGUAGE sql STABLE AS $$
  SELECT coalesce((SELECT c."CardNo" FROM "VW_Retailer_CardPoints" c WHERE c."RetailerID" = $1
    ORDER BY c."TableName" IN ('CP', 'SEED'), c."CardNo" LIMIT 1),
    (SELECT "EXISTING_PAYBACK_CARDNO" FROM "Retailer_Master" WHERE "Retailer_id" = $1)) $$;

DROP FUNCTION IF EXISTS USP_GetRetailerInfoByMobileNumber;
CREATE FUNCTION USP_GetRetailerInfoByMobileNumber(MobileNumber citext)
  RETURNS TABLE ("RootsID" citext, "CPRetailerID" citext, "SEEDRetailerID" citext, "LOB" citext, "LCN" citext) LANGUAGE sql AS $$
  SELECT r."Retailer_id", r."OldCP_ID", r."OldSeeds_ID", r."LOB", retailer_card(r."Retailer_id")
  FROM "Retailer_Master" r WHERE r."Primary_Mobile" = $1 ORDER BY r."Ret_ID" $$;

-- Retailers enrolled between two dates (inclusive).
DROP FUNCTION IF EXISTS USP_GetRootID;
CREATE FUNCTION USP_GetRootID(fromDate citext, toDate citext) RETURNS TABLE ("Retailer_id" citext, "RootsID" citext,
    "CPRetailerID" citext, "SeedRetailerID" citext, "LOB" citext, "CreatedOn" timestamp) LANGUAGE sql AS $$
  SELECT r."Retailer_id", r."Retailer_id", r."OldCP_ID", r."OldSeeds_ID", r."LOB", r."CreatedOn" FROM "Retailer_Master" r
  WHERE r."CreatedOn" >= $1::text::date AND r."CreatedOn" < $2::text::date + 1 ORDER BY r."Ret_ID" $$;

DROP FUNCTION IF EXISTS USP_Get_EmpState;
CREATE FUNCTION USP_Get_EmpState(LoginID integer) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT "emp_state" FROM "VW_Login_Master" WHERE "user_id" = $1 $$;

-- PIN codes of a state (PnCode 0 = all).
DROP FUNCTION IF EXISTS USP_Get_Pincode;
CREATE FUNCTION USP_Get_Pincode(PnCode integer, Stat citext) RETURNS TABLE ("Pincode" bigint, "mandal" citext, "Area" citext,
    "District" citext, "State" citext) LANGUAGE sql AS $$
  SELECT "Pincode", "Mandal", "Area", "District", "State" FROM "VW_Pincode_Master"
  WHERE "State" = $2 AND (coalesce($1, 0) = 0 OR "Pincode" = $1) ORDER BY "Pincode" $$;

-- Geographies by code, type (TR territory, ST sub-territory, ...) and head (a login id); null = any.
DROP FUNCTION IF EXISTS USP_GetGeograpgyDetails_FromView;
CREATE FUNCTION USP_GetGeograpgyDetails_FromView(GeographyCode citext, GeographyType citext, GeographyHeadCode citext)
  RETURNS SETOF "Geography" LANGUAGE sql AS $$
  SELECT * FROM "Geography" WHERE ($1 IS NULL OR "GeographyCode" = $1) AND ($2 IS NULL OR "GeographyType" = $2)
    AND ($3 IS NULL OR "GeographyHeadCode" = $3) ORDER BY "BatchOrder", "GeographyName" $$;

-- ---- Retailer master ----
-- "" when Mobile and Email are not used by a retailer other than RetailerId, else the reason.
DROP FUNCTION IF EXISTS USP_CheckRetailerEmailidMobileNo;
CREATE FUNCTION USP_CheckRetailerEmailidMobileNo(Email citext, Mobile citext, RetailerId citext) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT CASE
    WHEN EXISTS (SELECT 1 FROM "Retailer_Master" WHERE "Primary_Mobile" = $2 AND "Retailer_id" <> $3)
      THEN 'Mobile number ' || $2 || ' already exists for another retailer.'
    WHEN coalesce($1, '') <> '' AND EXISTS (SELECT 1 FROM "Retailer_Master" WHERE "Email" = $1 AND "Retailer_id" <> $3)
      THEN 'Email id ' || $1 || ' already exists for another retailer.'
    ELSE '' END::citext $$;

-- Type 1 = mobile, 2 = e-mail: Status 1 when a retailer already uses Value.
DROP FUNCTION IF EXISTS USP_ValidateEmailidMobileNo;
CREATE FUNCTION USP_ValidateEmailidMobileNo(Type integer, Value citext) RETURNS TABLE ("Message" citext, "Status" integer) LANGUAGE sql AS $$
  SELECT CASE WHEN d THEN CASE $1 WHEN 1 THEN 'Mobile number ' ELSE 'Email id ' END || $2 || ' already exists.' ELSE '' END, d::integer
  FROM (SELECT coalesce($2, '') <> '' AND EXISTS (SELECT 1 FROM "Retailer_Master"
    WHERE CASE $1 WHEN 1 THEN "Primary_Mobile" ELSE "Email" END = $2) AS d) x $$;

-- Raw ADO (all text): a row with the PAYBACK card (PrincipalValue) of a retailer enrolled in PAYBACK
-- (a VW_Retailer_CardPoints row) when the given values change one of its PAYBACK demographics; else no row.
DROP FUNCTION IF EXISTS USP_CheckProfileUpdateOfRetailer;
CREATE FUNCTION USP_CheckProfileUpdateOfRetailer(RetailerID citext DEFAULT NULL, PINCode citext DEFAULT NULL, District citext DEFAULT NULL,
    State citext DEFAULT NULL, Shop_Address1 citext DEFAULT NULL, Shop_Address2 citext DEFAULT NULL, Primary_Mobile citext DEFAULT NULL,
    Email citext DEFAULT NULL, Retailer_DoB citext DEFAULT NULL) RETURNS TABLE ("PrincipalValue" text) LANGUAGE sql AS $$
  SELECT c."CardNo"::text FROM "Retailer_Master" r JOIN "VW_Retailer_CardPoints" c ON c."RetailerID" = r."Retailer_id"
  WHERE r."Retailer_id" = $1 AND (r."PINCode", r."District", r."State", r."Shop_Address1", r."Shop_Address2", r."Primary_Mobile",
    r."Email", r."Retailer_DoB"::date) IS DISTINCT FROM ($2, $3, $4, $5, $6, $7, $8, nullif($9, '')::text::timestamp::date)
  ORDER BY c."TableName" IN ('CP', 'SEED'), c."CardNo" LIMIT 1 $$;

-- Legacy add (Retailer_id empty: RetunID = new id) or full edit of a retailer.
DROP FUNCTION IF EXISTS USP_AddEditRetailer;
CREATE FUNCTION USP_AddEditRetailer(assignTO bigint, Retailer_id citext, New_To_RC citext, Firm_Name citext, First_Name citext,
    Last_Name citext, Primary_Mobile citext, Secondary_Mobile citext, Telephone citext, Email citext, Retailer_DoB timestamp,
    Ret_Gender citext, Shop_Address1 citext, Shop_Address2 citext, Shop_Address3 citext, Shop_Address4 citext, State citext,
    District citext, PINCode citext, Preferred_Distributor citext, Preferred_Distributor2 citext, Pesticide_Number citext,
    PAN_Number citext, Ser_Tax_Number citext, VAT_Number citext, Annual_Turnover numeric, Raltevio_Turnover numeric,
    Shop_Opening_Date timestamp, Counter_Type citext, Existing_Company1 citext, Company1_Annual_Turnover numeric,
    Existing_Company2 citext, Company2_Annual_Turnover numeric, CreatedBy citext, Modifiedby citext, RecordStatus boolean,
    bp_name_type citext, Mode citext, TerritoryCode citext, PesticideValidityDate timestamp, AadharNumber citext,
    ExistingPioneerSeedsRetailer citext, PioneerParivarMember citext, BlockMandal citext, VillageArea citext,
    PioneerParivarRetailerID citext, Marital_Status citext, Terms_Auth boolean, Wed_aniversary timestamp,
    INOUT RetunID integer, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE id citext; rid bigint;
BEGIN
  IF coalesce(Retailer_id, '') = '' THEN
    INSERT INTO "Retailer_Master" ("AssignTo", "New_To_RC", "Firm_Name", "First_Name", "Last_Name", "Primary_Mobile", "Secondary_Mobile",
      "Telephone", "Email", "Retailer_DoB", "Ret_Gender", "Shop_Address1", "Shop_Address2", "Shop_Address3", "Shop_Address4", "State",
      "District", "PINCode", "Preferred_Distributor", "Preferred_Distributor2", "Pesticide_Number", "PAN_Number", "Ser_Tax_Number",
      "VAT_Number", "Annual_Turnover", "Raltevio_Turnover", "Shop_Opening_Date", "Counter_Type", "Existing_Company1",
      "Company1_Annual_Turnover", "Existing_Company2", "Company2_Annual_Turnover", "CreatedBy", "RecordStatus", "bp_name_type",
      "TerritoryCode", "PesticideValidityDate", "AadharNumber", "ExistingPioneerSeedsRetailer", "PioneerParivarMember", "BlockMandal",
      "VillageArea", "PioneerParivarRetailerID", "Marital_Status", "Terms_Auth", "Wed_aniversary")
    VALUES (coalesce(assignTO, CASE WHEN CreatedBy ~ '^\d{1,9}$' THEN CreatedBy::text::integer END, 0), New_To_RC, Firm_Name,
      First_Name, Last_Name, Primary_Mobile, Secondary_Mobile, Telephone, Email, Retailer_DoB, Ret_Gender, Shop_Address1, Shop_Address2,
      Shop_Address3, Shop_Address4, State, District, PINCode, Preferred_Distributor, Preferred_Distributor2, Pesticide_Number, PAN_Number,
      Ser_Tax_Number, VAT_Number, Annual_Turnover, coalesce(Raltevio_Turnover, 0), Shop_Opening_Date, Counter_Type, Existing_Company1,
      coalesce(Company1_Annual_Turnover, 0), Existing_Company2, coalesce(Company2_Annual_Turnover, 0), CreatedBy, coalesce(RecordStatus, true),
      bp_name_type, TerritoryCode, PesticideValidityDate, AadharNumber, ExistingPioneerSeedsRetailer, PioneerParivarMember, BlockMandal,
      VillageArea, PioneerParivarRetailerID, Marital_Status, Terms_Auth, Wed_aniversary)
    RETURNING "Retailer_id", "Ret_ID" INTO id, rid;
  ELSE
    UPDATE "Retailer_Master" SET "AssignTo" = coalesce(assignTO, "AssignTo"), "New_To_RC" = New_To_RC, "Firm_Name" = Firm_Name,
      "First_Name" = First_Name, "Last_Name" = Last_Name, "Primary_Mobile" = Primary_Mobile, "Secondary_Mobile" = Secondary_Mobile,
      "Telephone" = Telephone, "Email" = Email, "Retailer_DoB" = Retailer_DoB, "Ret_Gender" = Ret_Gender, "Shop_Address1" = Shop_Address1,
      "Shop_Address2" = Shop_Address2, "Shop_Address3" = Shop_Address3, "Shop_Address4" = Shop_Address4, "State" = State,
      "District" = District, "PINCode" = PINCode, "Preferred_Distributor" = Preferred_Distributor,
      "Preferred_Distributor2" = Preferred_Distributor2, "Pesticide_Number" = Pesticide_Number, "PAN_Number" = PAN_Number,
      "Ser_Tax_Number" = Ser_Tax_Number, "VAT_Number" = VAT_Number, "Annual_Turnover" = Annual_Turnover,
      "Raltevio_Turnover" = coalesce(Raltevio_Turnover, 0), "Shop_Opening_Date" = Shop_Opening_Date, "Counter_Type" = Counter_Type,
      "Existing_Company1" = Existing_Company1, "Company1_Annual_Turnover" = coalesce(Company1_Annual_Turnover, 0),
      "Existing_Company2" = Existing_Company2, "Company2_Annual_Turnover" = coalesce(Company2_Annual_Turnover, 0),
      "Modifiedby" = Modifiedby, "ModifiedOn" = localtimestamp, "RecordStatus" = coalesce(RecordStatus, "RecordStatus"),
      "bp_name_type" = bp_name_type, "TerritoryCode" = TerritoryCode, "PesticideValidityDate" = PesticideValidityDate,
      "AadharNumber" = AadharNumber, "ExistingPioneerSeedsRetailer" = ExistingPioneerSeedsRetailer,
      "PioneerParivarMember" = PioneerParivarMember, "BlockMandal" = BlockMandal, "VillageArea" = VillageArea,
      "PioneerParivarRetailerID" = PioneerParivarRetailerID, "Marital_Status" = Marital_Status, "Terms_Auth" = Terms_Auth,
      "Wed_aniversary" = Wed_aniversary
    WHERE "Retailer_id" = Retailer_id RETURNING "Retailer_id", "Ret_ID" INTO id, rid;
  END IF;
  RetunID := CASE WHEN id ~ '^\d{1,9}$' THEN id::text::integer ELSE coalesce(rid, 0) END;
  rows_affected := CASE WHEN id IS NULL THEN 0 ELSE 1 END;
  IF id IS NOT NULL THEN PERFORM retailer_history(id, coalesce(Mode, CASE WHEN coalesce(Retailer_id, '') = '' THEN 'ADD' ELSE 'EDIT' END)); END IF;
END $$;

-- Contact/address edit; RetunID = the retailer id (0 = no such retailer).
DROP FUNCTION IF EXISTS USP_EditRetailer;
CREATE FUNCTION USP_EditRetailer(Retailer_id citext, First_Name citext, Last_Name citext, Primary_Mobile citext, Email citext,
    Shop_Address1 citext, Shop_Address2 citext, Shop_Address3 citext, Shop_Address4 citext, State citext, District citext,
    PINCode citext, Modifiedby citext, INOUT RetunID integer, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE id citext; rid bigint;
BEGIN
  UPDATE "Retailer_Master" SET "First_Name" = First_Name, "Last_Name" = Last_Name, "Primary_Mobile" = Primary_Mobile, "Email" = Email,
    "Shop_Address1" = Shop_Address1, "Shop_Address2" = Shop_Address2, "Shop_Address3" = Shop_Address3, "Shop_Address4" = Shop_Address4,
    "State" = State, "District" = District, "PINCode" = PINCode, "Modifiedby" = Modifiedby, "ModifiedOn" = localtimestamp
  WHERE "Retailer_id" = Retailer_id RETURNING "Retailer_id", "Ret_ID" INTO id, rid;
  RetunID := CASE WHEN id ~ '^\d{1,9}$' THEN id::text::integer ELSE coalesce(rid, 0) END;
  rows_affected := CASE WHEN id IS NULL THEN 0 ELSE 1 END;
  IF id IS NOT NULL THEN PERFORM retailer_history(id, 'EDIT'); END IF;
END $$;

-- Legacy documents of a retailer.
DROP FUNCTION IF EXISTS USP_SaveDoc;
CREATE FUNCTION USP_SaveDoc(RetailerID citext, Channel citext, Coll_url citext, Coll_details citext, coll_type citext)
  RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "VW_bp_collaterals" ("bp_id", "Coll_Channel", "coll_type", "coll_status", "coll_url", "Coll_details")
  VALUES ($1, $2, $5, 'UPLOADED', $3, $4);
  SELECT 1 $$;

DROP FUNCTION IF EXISTS USP_GetCompanyDetails;
CREATE FUNCTION USP_GetCompanyDetails() RETURNS SETOF "Competitor_Company" LANGUAGE sql AS $$
  SELECT * FROM "Competitor_Company" WHERE "Recordstatus" ORDER BY "Competitor" $$;

-- Enrolment (Retailer_id empty) or edit of the retailer master with its volume lines. OUT RetunID = the
-- retailer id ("0" and a Message when rejected); an edit records the changed PAYBACK fields as one group
-- (USP_CheckRetailerProfileUpdate), asks for a QC update when anything changed and for the WhatsApp
-- opt-in when IsWhatsApp is newly set.
DROP FUNCTION IF EXISTS USP_AddEditRetailerMaster;
CREATE FUNCTION USP_AddEditRetailerMaster(Retailer_id citext, Firm_Name citext, First_Name citext, Last_Name citext,
    Primary_Mobile citext, Retailer_DoB timestamp, Marital_Status citext, Wed_aniversary timestamp, Shop_Address1 citext,
    Shop_Address2 citext, PINCode citext, LOB citext, Seed_Licence_No citext, Seed_Licence_Expiry timestamp, Govt_Proof integer,
    Identity_Number citext, Preferred_Distributor1 citext, Preferred_Distributor2 citext, Pesticide_Number citext,
    PesticideValidityDate timestamp, Existing_Dist_Other_Company citext, Annual_Turnover numeric, bp_lati citext, bp_long citext,
    EnrollmentSource citext, Retailer_Status citext, RetailerVolumeXML citext, INOUT RetunID citext, INOUT Message citext,
    INOUT OutMessage citext, Dist_Code_one_Pre_Req integer, Dist_Code_Two_Pre_Req integer, IsWhatsApp boolean, Email citext,
    INOUT OutWhatsApp citext, SubTerritoryCode citext, SEED_Pref_Dist1 citext, SEED_Pref_Dist2 citext, SEED_Pref_Dist3 citext,
    GooglePayNo citext, UPI_TYPE_firm integer, UPI_TYPE_Personal integer, UPI_ID_firm citext, UPI_ID_personal citext,
    INOUT QC_ProfileUpdate citext, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE id citext; old "Retailer_Master"; cur "Retailer_Master"; other citext;
  territory citext := (SELECT "ParentGeography" FROM "Geography" WHERE "GeographyCode" = SubTerritoryCode LIMIT 1);
  pin "VW_Pincode_Master" := (SELECT p FROM "VW_Pincode_Master" p WHERE p."Pincode"::text = PINCode LIMIT 1);
BEGIN
  RetunID := '0'; Message := ''; OutMessage := ''; OutWhatsApp := ''; QC_ProfileUpdate := '0'; rows_affected := 0;
  SELECT * INTO old FROM "Retailer_Master" WHERE "Retailer_id" = Retailer_id AND coalesce(Retailer_id, '') <> '';
  IF coalesce(Retailer_id, '') <> '' AND old."Retailer_id" IS NULL THEN
    Message := 'Retailer ' || Retailer_id || ' does not exist.'; RETURN;
  END IF;
  SELECT "Retailer_id" INTO other FROM "Retailer_Master"
  WHERE "Primary_Mobile" = Primary_Mobile AND "Retailer_id" IS DISTINCT FROM old."Retailer_id" ORDER BY "Ret_ID" LIMIT 1;
  IF other IS NOT NULL THEN
    Message := 'Mobile number ' || Primary_Mobile || ' is already registered with ROOTS ID ' || other || '.'; RETURN;
  END IF;
  IF old."Retailer_id" IS NULL THEN
    INSERT INTO "Retailer_Master" ("Firm_Name", "First_Name", "Last_Name", "Primary_Mobile", "Email", "Retailer_DoB", "Marital_Status",
      "Wed_aniversary", "Shop_Address1", "Shop_Address2", "PINCode", "State", "District", "LOB", "Seed_Licence_No", "Seed_Licence_Expiry",
      "Govt_Proof", "Identity_Number", "Preferred_Distributor", "Preferred_Distributor2", "Pesticide_Number", "PesticideValidityDate",
      "Existing_Dist_Other_Company", "Annual_Turnover", "bp_lati", "bp_long", "EnrollmentSource", "Retailer_Status",
      "Verification_Code", "Verification_Status", "IsWhatsApp", "SubTerritoryCode", "TerritoryCode", "SEED_Pref_Dist1",
      "SEED_Pref_Dist2", "SEED_Pref_Dist3", "GooglePayNo", "UPI_TYPE_firm", "UPI_TYPE_Personal", "UPI_ID_firm", "UPI_ID_personal")
    VALUES (Firm_Name, First_Name, Last_Name, Primary_Mobile, Email, Retailer_DoB, Marital_Status, Wed_aniversary, Shop_Address1,
      Shop_Address2, PINCode, pin."State", pin."District", LOB, Seed_Licence_No, Seed_Licence_Expiry, Govt_Proof, Identity_Number, Preferred_Distributor1,
      Preferred_Distributor2, Pesticide_Number, PesticideValidityDate, Existing_Dist_Other_Company, Annual_Turnover, bp_lati, bp_long,
      EnrollmentSource, coalesce(nullif(Retailer_Status, ''), 'PENDING'), 0, 'PENDING', IsWhatsApp, SubTerritoryCode, territory,
      SEED_Pref_Dist1, SEED_Pref_Dist2, SEED_Pref_Dist3, GooglePayNo, UPI_TYPE_firm, UPI_TYPE_Personal, UPI_ID_firm, UPI_ID_personal)
    RETURNING "Retailer_id" INTO id;
    OutMessage := 'Thanks for enrolling in ROOTS program (ROOTS ID: ' || id || '). The enrollment would be complete post document verification.';
  ELSE
    id := old."Retailer_id";
    UPDATE "Retailer_Master" SET "Firm_Name" = Firm_Name, "First_Name" = First_Name, "Last_Name" = Last_Name,
      "Primary_Mobile" = Primary_Mobile, "Email" = Email, "Retailer_DoB" = Retailer_DoB, "Marital_Status" = Marital_Status,
      "Wed_aniversary" = Wed_aniversary, "Shop_Address1" = Shop_Address1, "Shop_Address2" = Shop_Address2, "PINCode" = PINCode,
      "State" = coalesce(pin."State", "State"), "District" = coalesce(pin."District", "District"), "LOB" = LOB, "Seed_Licence_No" = Seed_Licence_No, "Seed_Licence_Expiry" = Seed_Licence_Expiry, "Govt_Proof" = Govt_Proof,
      "Identity_Number" = Identity_Number, "Preferred_Distributor" = Preferred_Distributor1,
      "Preferred_Distributor2" = Preferred_Distributor2, "Pesticide_Number" = Pesticide_Number,
      "PesticideValidityDate" = PesticideValidityDate, "Existing_Dist_Other_Company" = Existing_Dist_Other_Company,
      "Annual_Turnover" = Annual_Turnover, "bp_lati" = bp_lati, "bp_long" = bp_long,
      "Retailer_Status" = coalesce(nullif(Retailer_Status, ''), "Retailer_Status"), "IsWhatsApp" = IsWhatsApp,
      "SubTerritoryCode" = SubTerritoryCode, "TerritoryCode" = coalesce(territory, "TerritoryCode"), "SEED_Pref_Dist1" = SEED_Pref_Dist1,
      "SEED_Pref_Dist2" = SEED_Pref_Dist2, "SEED_Pref_Dist3" = SEED_Pref_Dist3, "GooglePayNo" = GooglePayNo,
      "UPI_TYPE_firm" = UPI_TYPE_firm, "UPI_TYPE_Personal" = UPI_TYPE_Personal, "UPI_ID_firm" = UPI_ID_firm,
      "UPI_ID_personal" = UPI_ID_personal, "ModifiedOn" = localtimestamp
    WHERE "Retailer_id" = id RETURNING * INTO cur;
    INSERT INTO "Retailer_Profile_Change" ("Retailer_id", "GroupID", "FieldName", "OldValue", "NewValue")
    SELECT id, g, f, o, n FROM (SELECT gen_random_uuid() AS g) x, (VALUES
      ('PRIMARY_MOBILE', old."Primary_Mobile", cur."Primary_Mobile"), ('EMAIL', old."Email", cur."Email"),
      ('RETAILER_DOB', old."Retailer_DoB"::date::text::citext, cur."Retailer_DoB"::date::text::citext),
      ('SHOP_ADDRESS1', old."Shop_Address1", cur."Shop_Address1"), ('SHOP_ADDRESS2', old."Shop_Address2", cur."Shop_Address2"),
      ('PINCODE', old."PINCode", cur."PINCode")) v(f, o, n)
    WHERE o IS DISTINCT FROM n;
    IF (old."Firm_Name", old."First_Name", old."Last_Name", old."Primary_Mobile", old."Email", old."Retailer_DoB", old."Shop_Address1",
        old."Shop_Address2", old."PINCode", old."LOB", old."Identity_Number", old."Pesticide_Number", old."Seed_Licence_No",
        old."Preferred_Distributor", old."Preferred_Distributor2", old."SubTerritoryCode", old."GooglePayNo", old."UPI_ID_firm",
        old."UPI_ID_personal") IS DISTINCT FROM
       (cur."Firm_Name", cur."First_Name", cur."Last_Name", cur."Primary_Mobile", cur."Email", cur."Retailer_DoB", cur."Shop_Address1",
        cur."Shop_Address2", cur."PINCode", cur."LOB", cur."Identity_Number", cur."Pesticide_Number", cur."Seed_Licence_No",
        cur."Preferred_Distributor", cur."Preferred_Distributor2", cur."SubTerritoryCode", cur."GooglePayNo", cur."UPI_ID_firm",
        cur."UPI_ID_personal") THEN
      QC_ProfileUpdate := '1';
    END IF;
    IF IsWhatsApp AND NOT coalesce(old."IsWhatsApp", false) THEN OutWhatsApp := 'YES'; END IF;
    OutMessage := 'Retailer details updated successfully (ROOTS ID: ' || id || ').';
  END IF;
  DELETE FROM "VW_Retailer_Volume" WHERE "Retailer_id" = id;
  INSERT INTO "VW_Retailer_Volume" ("Retailer_id", "Volume_type", "Product_name", "Product_Quantity")
  SELECT id, x.t, x.n, x.q FROM XMLTABLE('/root/RetailerVolume'
    PASSING xmlparse(document regexp_replace(RetailerVolumeXML, '^<\?xml[^>]*\?>', '')::text)
    COLUMNS t text PATH 'VolumeType', n text PATH 'ProductName', q numeric PATH 'ProductQuantity') x
  WHERE coalesce(RetailerVolumeXML, '') <> '';
  PERFORM retailer_history(id, CASE WHEN old."Retailer_id" IS NULL THEN 'ADD' ELSE 'EDIT' END);
  RetunID := id; rows_affected := 1;
END $$;

-- The newest unsent group of PAYBACK-relevant changes of a retailer.
DROP FUNCTION IF EXISTS USP_CheckRetailerProfileUpdate;
CREATE FUNCTION USP_CheckRetailerProfileUpdate(Retailer_id citext) RETURNS TABLE ("FieldName" citext, "GroupID" uuid) LANGUAGE sql AS $$
  SELECT c."FieldName", c."GroupID" FROM "Retailer_Profile_Change" c
  WHERE c."GroupID" = (SELECT "GroupID" FROM "Retailer_Profile_Change" WHERE "Retailer_id" = $1 AND "SentToPB" IS NULL
    ORDER BY "Id" DESC LIMIT 1) ORDER BY c."Id" $$;

-- The retailer's profile as PAYBACK's demographics update wants it; no row without a PAYBACK card row.
DROP FUNCTION IF EXISTS USP_GetRetailerProfileForPBUpdate;
CREATE FUNCTION USP_GetRetailerProfileForPBUpdate(RetailerID citext, Enviromnet citext) RETURNS TABLE ("PrincipalValue" citext,
    "PrincipalClassifier" integer, "Number" citext, "Address" citext, "DateOfBirth" timestamp, "ZipCode" citext, "City" citext,
    "Region" citext, "AdditionalAddress1" citext, "AdditionalAddress2" citext, "ExtraAddress1" citext, "CommunicationChannel" integer)
  LANGUAGE sql AS $$
  SELECT c."CardNo", c."PrincipalClassifier", r."Primary_Mobile", r."Email", coalesce(r."Retailer_DoB", '1900-01-01'), r."PINCode",
    r."District", r."State", r."Shop_Address1", r."Shop_Address2", r."VillageArea", 1
  FROM "Retailer_Master" r JOIN "VW_Retailer_CardPoints" c ON c."RetailerID" = r."Retailer_id"
  WHERE r."Retailer_id" = $1 ORDER BY c."TableName" IN ('CP', 'SEED'), c."CardNo" LIMIT 1 $$;

-- Outcome of the PAYBACK push of a change group (1 sent, 2 other message, 3 failed, 4 no card).
DROP FUNCTION IF EXISTS USP_Profile_Update_TrackForDemog_Status;
CREATE FUNCTION USP_Profile_Update_TrackForDemog_Status(Retailer_ID citext, GroupID citext, SentToPB integer) RETURNS integer
  LANGUAGE sql AS $$
  WITH u AS (UPDATE "Retailer_Profile_Change" SET "SentToPB" = $3 WHERE "Retailer_id" = $1 AND "GroupID"::text = $2 RETURNING 1)
  SELECT count(*)::integer FROM u $$;

DROP FUNCTION IF EXISTS USP_GetRetailerImgTempFile;
CREATE FUNCTION USP_GetRetailerImgTempFile(Mobile citext, docType integer, EnrollType citext) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT "Coll_url" FROM "Retailer_Doc_Temp" WHERE "Mobile" = $1 AND "docType" = $2 ORDER BY "Id" DESC LIMIT 1 $$;

DROP FUNCTION IF EXISTS USP_Delete_bp_collaterals_Img;
CREATE FUNCTION USP_Delete_bp_collaterals_Img(Mobile citext) RETURNS integer LANGUAGE sql AS $$
  WITH d AS (DELETE FROM "Retailer_Doc_Temp" WHERE "Mobile" = $1 RETURNING 1) SELECT count(*)::integer FROM d $$;

-- Back into the verification queue.
DROP FUNCTION IF EXISTS USP_ReinitiateVerificationProcess;
CREATE FUNCTION USP_ReinitiateVerificationProcess(Retailer_id citext) RETURNS integer LANGUAGE sql AS $$
  WITH u AS (UPDATE "Retailer_Master" SET "Verification_Code" = 0, "Verification_Status" = 'PENDING', "IsDocumentRejected" = false,
    "ModifiedOn" = localtimestamp WHERE "Retailer_id" = $1 RETURNING 1) SELECT count(*)::integer FROM u $$;

-- A master document of a retailer: replaces its document of that type.
DROP FUNCTION IF EXISTS USP_SaveDoc_Retailer;
CREATE FUNCTION USP_SaveDoc_Retailer(RetailerID citext, Channel citext, Coll_url citext, Coll_details citext, coll_type citext,
    PreRequest integer, Seed_Licence_No citext, Seed_Licence_Expiry timestamp, Pesticide_Number citext,
    PesticideValidityDate timestamp, Identity_Number citext) RETURNS integer LANGUAGE sql AS $$
  DELETE FROM "VW_bp_collaterals" WHERE "bp_id" = $1 AND "coll_type" = $5;
  INSERT INTO "VW_bp_collaterals" ("bp_id", "Coll_Channel", "coll_type", "coll_status", "coll_url", "Coll_details", "pre_request")
  VALUES ($1, $2, $5, 'UPLOADED', $3, $4, $6::text);
  SELECT 1 $$;

-- Newest URL of a retailer's document types.
DROP FUNCTION IF EXISTS retailer_doc;
CREATE FUNCTION retailer_doc(id citext, types text[]) RETURNS citext LANGUAGE sql STABLE AS $$
  SELECT "coll_url" FROM "VW_bp_collaterals" WHERE "bp_id" = $1 AND upper("coll_type") = ANY ($2)
  ORDER BY "CreatedOn" DESC, "record_id" DESC LIMIT 1 $$;

DROP FUNCTION IF EXISTS USP_GetRetailerMasterDetails;
CREATE FUNCTION USP_GetRetailerMasterDetails(RetailerID citext) RETURNS TABLE ("annual_Turnover" numeric, "CreatedBy" citext,
    "CreatedOn" timestamp, "existing_Dist_Other_Company" citext, "firm_Name" citext, "first_Name" citext, "last_Name" citext,
    "Modifiedby" citext, "ModifiedOn" timestamp, "PAN_Number" citext, "pesticide_Number" citext, "pesticideValidityDate" timestamp,
    "seed_Licence_No" citext, "seed_Licence_Expiry" timestamp, "pinCode" citext, "preferred_Distributor1" citext,
    "preferred_Distributor2" citext, "primary_Mobile" citext, "retailer_Status" citext, "retailer_DoB" text, "retailer_id" citext,
    "shop_Address1" citext, "shop_Address2" citext, "marital_Status" citext, "wed_aniversary" timestamp, "identity_Number" citext,
    "LOB" citext, "govt_Proof" integer, "bp_lati" citext, "bp_long" citext, "enrollmentSource" citext, "CPRetailerID" citext,
    "SEEDRetailerID" citext, "Retailer_Profile" citext, "govt_Proof_Document" citext, "PL_Document" citext, "SL_Document" citext,
    "AgentRemarks" citext, "SIORemarks" citext, "TBLRemarks" citext, "sio_name" citext, "tsm_name" citext,
    "CP_SubTerritoryCode" citext, "SEED_SubTerritoryCode" citext, "govtType" citext, "Verification_Code" integer,
    "IsNewRetailer" text, "Email" citext, "IsWhatsApp" boolean, "IsWhatsAppPop" text, "SEED_Pref_Dist1" citext,
    "SEED_Pref_Dist2" citext, "SEED_Pref_Dist3" citext, "SEED_Pref_Dist_Name1" citext, "SEED_Pref_Dist_Name2" citext,
    "SEED_Pref_Dist_Name3" citext, "CP_TerritoryName" citext, "IsGPay" citext, "GooglePayNo" citext, "UPI_TYPE_firm" integer,
    "UPI_TYPE_Personal" integer, "UPI_ID_firm" citext, "UPI_ID_personal" citext, "IsSEEDScan" boolean) LANGUAGE sql AS $$
  SELECT r."Annual_Turnover", r."CreatedBy", r."CreatedOn", r."Existing_Dist_Other_Company", r."Firm_Name", r."First_Name", r."Last_Name",
    r."Modifiedby", r."ModifiedOn", r."PAN_Number", r."Pesticide_Number", r."PesticideValidityDate", r."Seed_Licence_No",
    r."Seed_Licence_Expiry", r."PINCode", r."Preferred_Distributor", r."Preferred_Distributor2", r."Primary_Mobile", r."Retailer_Status",
    to_char(r."Retailer_DoB", 'YYYY-MM-DD'), r."Retailer_id", r."Shop_Address1", r."Shop_Address2", r."Marital_Status", r."Wed_aniversary",
    r."Identity_Number", r."LOB", r."Govt_Proof", r."bp_lati", r."bp_long", r."EnrollmentSource", r."OldCP_ID", r."OldSeeds_ID",
    retailer_doc(r."Retailer_id", '{RETAILERPROFILE}'),
    retailer_doc(r."Retailer_id", '{PAN_CARD,AADHAR_CARD,DRIVING_LICENCE,PASSPORT,PAN_CARD_2}'),
    retailer_doc(r."Retailer_id", '{PL_DOCUMENT}'), retailer_doc(r."Retailer_id", '{SL_DOCUMENT}'),
    r."AgentRemarks", r."SIORemarks", r."TBLRemarks",
    (SELECT l."emp_name" FROM "VW_BP_User" u JOIN "VW_Login_Master" l ON l."user_id" = u."User_Id" WHERE u."bp_id" = r."Retailer_id"
     ORDER BY u."User_Id" LIMIT 1), NULL::citext,
    r."SubTerritoryCode", r."SEEDSubTerritoryCode", (SELECT "Name" FROM "Govt_Proof_Master" WHERE "Code" = r."Govt_Proof"),
    coalesce(r."Verification_Code", 0), CASE WHEN coalesce(r."Verification_Code", 0) = 0 THEN 'YES' ELSE 'NO' END, r."Email",
    r."IsWhatsApp", CASE WHEN r."IsWhatsApp" IS NULL THEN 'YES' ELSE 'NO' END, r."SEED_Pref_Dist1", r."SEED_Pref_Dist2", r."SEED_Pref_Dist3",
    (SELECT "bp_name" FROM "VW_BP_DIST" WHERE "bp_id" = r."SEED_Pref_Dist1" LIMIT 1),
    (SELECT "bp_name" FROM "VW_BP_DIST" WHERE "bp_id" = r."SEED_Pref_Dist2" LIMIT 1),
    (SELECT "bp_name" FROM "VW_BP_DIST" WHERE "bp_id" = r."SEED_Pref_Dist3" LIMIT 1),
    (SELECT "GeographyName" FROM "Geography" WHERE "GeographyCode" = r."SubTerritoryCode" LIMIT 1),
    coalesce(r."IsGPay", CASE WHEN coalesce(r."GooglePayNo", '') <> '' THEN 'YES' ELSE 'NO' END), r."GooglePayNo",
    r."UPI_TYPE_firm", r."UPI_TYPE_Personal", r."UPI_ID_firm", r."UPI_ID_personal", upper(r."LOB") IN ('SEED', 'COMMON RETAILER')
  FROM "Retailer_Master" r WHERE r."Retailer_id" = $1 $$;

DROP FUNCTION IF EXISTS USP_GetRetailerMasterPCVolumn;
CREATE FUNCTION USP_GetRetailerMasterPCVolumn(RetailerID citext) RETURNS TABLE ("ProductName" citext, "ProductQuantity" text,
    "VolumeType" citext) LANGUAGE sql AS $$
  SELECT "Product_name", "Product_Quantity"::text, "Volume_type" FROM "VW_Retailer_Volume" WHERE "Retailer_id" = $1 ORDER BY "RecordID" $$;

DROP FUNCTION IF EXISTS USP_GetRetailerMasterDocumentList;
CREATE FUNCTION USP_GetRetailerMasterDocumentList(RetailerID citext) RETURNS TABLE ("DocType" citext, "URL" citext,
    "CreatedOn" timestamp, "Source" citext) LANGUAGE sql AS $$
  SELECT "coll_type", "coll_url", "CreatedOn", "Coll_Channel" FROM "VW_bp_collaterals" WHERE "bp_id" = $1
  ORDER BY "CreatedOn", "record_id" $$;

-- Is FieldValue already a retailer's document number? FieldName = the document type (RetailerDoc: 2/8 PAN,
-- 3 Aadhaar, 4 pesticide licence, 5 seed licence, other = govt proof of that code). Status 'True'/'False'.
DROP FUNCTION IF EXISTS USP_CheckDuplicateRetailerFields;
CREATE FUNCTION USP_CheckDuplicateRetailerFields(FieldName integer, FieldValue citext, INOUT Result citext, INOUT Status citext,
    OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE id citext;
BEGIN
  SELECT "Retailer_id" INTO id FROM "Retailer_Master" WHERE coalesce(FieldValue, '') <> '' AND CASE
    WHEN FieldName IN (2, 8) THEN "PAN_Number" = FieldValue OR ("Govt_Proof" IN (2, 8) AND "Identity_Number" = FieldValue)
    WHEN FieldName = 3 THEN "AadharNumber" = FieldValue OR ("Govt_Proof" = 3 AND "Identity_Number" = FieldValue)
    WHEN FieldName = 4 THEN "Pesticide_Number" = FieldValue
    WHEN FieldName = 5 THEN "Seed_Licence_No" = FieldValue
    ELSE "Govt_Proof" = FieldName AND "Identity_Number" = FieldValue END
  ORDER BY "Ret_ID" LIMIT 1;
  Status := CASE WHEN id IS NULL THEN 'False' ELSE 'True' END;
  Result := CASE WHEN id IS NULL THEN '' ELSE FieldValue || ' is already registered with ROOTS ID ' || id || '.' END;
  rows_affected := 0;
END $$;

-- Dist_Type 1/2 = first/second preferred distributor; Message '' = not done.
DROP FUNCTION IF EXISTS USP_UpdatePreferredDistributorChangeRequest;
CREATE FUNCTION USP_UpdatePreferredDistributorChangeRequest(Retailer_id citext, Dist_Code citext, Dist_Type integer,
    INOUT Message citext, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  Message := ''; rows_affected := 0;
  IF Dist_Type NOT IN (1, 2) OR NOT EXISTS (SELECT 1 FROM "VW_BP_DIST" WHERE "bp_id" = Dist_Code) THEN RETURN; END IF;
  UPDATE "Retailer_Master" SET "Preferred_Distributor" = CASE WHEN Dist_Type = 1 THEN Dist_Code ELSE "Preferred_Distributor" END,
    "Preferred_Distributor2" = CASE WHEN Dist_Type = 2 THEN Dist_Code ELSE "Preferred_Distributor2" END, "ModifiedOn" = localtimestamp
  WHERE "Retailer_id" = Retailer_id;
  IF FOUND THEN
    PERFORM retailer_history(Retailer_id, 'PREFERRED_DISTRIBUTOR');
    Message := 'Preferred distributor ' || Dist_Type || ' of ROOTS ID ' || Retailer_id || ' changed to ' || Dist_Code || '.';
    rows_affected := 1;
  END IF;
END $$;

-- Withdraws an enrolment that is still waiting for verification.
DROP FUNCTION IF EXISTS USP_CancleRetailerMasterRequest;
CREATE FUNCTION USP_CancleRetailerMasterRequest(Retailer_id citext, INOUT Message citext, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  UPDATE "Retailer_Master" SET "RecordStatus" = false, "Retailer_Status" = 'CANCELLED', "ModifiedOn" = localtimestamp
  WHERE "Retailer_id" = Retailer_id AND "RecordStatus" AND coalesce("Verification_Code", 0) = 0;
  IF FOUND THEN
    PERFORM retailer_history(Retailer_id, 'CANCEL');
    Message := 'Enrollment request of ROOTS ID ' || Retailer_id || ' is cancelled.'; rows_affected := 1;
  ELSE
    Message := 'No pending enrollment request found for ROOTS ID ' || coalesce(Retailer_id, '') || '.'; rows_affected := 0;
  END IF;
END $$;

-- A retailer met in a retail audit: Message '1' and the new id, or the id it already has, or a PIN error.
DROP FUNCTION IF EXISTS USP_RetailAuditRetailerEnrollment;
CREATE FUNCTION USP_RetailAuditRetailerEnrollment(Firm_Name citext, First_Name citext, Last_Name citext, Primary_Mobile citext,
    PINCode citext, EnrollmentSource citext, EnrolledBy citext, INOUT Message citext, INOUT ReturnRetailerId citext,
    OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  rows_affected := 0; ReturnRetailerId := '';
  SELECT "Retailer_id" INTO ReturnRetailerId FROM "Retailer_Master" WHERE "Primary_Mobile" = Primary_Mobile ORDER BY "Ret_ID" LIMIT 1;
  IF FOUND THEN Message := 'Retailer is already enrolled with this mobile number.'; RETURN; END IF;
  ReturnRetailerId := '';
  IF NOT EXISTS (SELECT 1 FROM "VW_Pincode_Master" WHERE "Pincode"::text = PINCode) THEN
    Message := 'PIN code ' || PINCode || ' is not available in ROOTS.'; RETURN;
  END IF;
  INSERT INTO "Retailer_Master" ("Firm_Name", "First_Name", "Last_Name", "Primary_Mobile", "PINCode", "State", "District",
    "EnrollmentSource", "EnrolledBy", "CreatedBy", "Retailer_Status", "Verification_Code", "Verification_Status")
  SELECT Firm_Name, First_Name, Last_Name, Primary_Mobile, PINCode, p."State", p."District", EnrollmentSource, EnrolledBy, EnrolledBy,
    'PENDING', 0, 'PENDING' FROM "VW_Pincode_Master" p WHERE p."Pincode"::text = PINCode LIMIT 1
  RETURNING "Retailer_id" INTO ReturnRetailerId;
  PERFORM retailer_history(ReturnRetailerId, 'RETAIL_AUDIT');
  Message := '1'; rows_affected := 1;
END $$;

DROP FUNCTION IF EXISTS USP_SelectGovt_Proof_Master;
CREATE FUNCTION USP_SelectGovt_Proof_Master() RETURNS SETOF "Govt_Proof_Master" LANGUAGE sql AS $$
  SELECT * FROM "Govt_Proof_Master" ORDER BY "Code" $$;

DROP FUNCTION IF EXISTS USP_ValidatePINCode;
CREATE FUNCTION USP_ValidatePINCode(PinCode integer) RETURNS SETOF text LANGUAGE sql AS $$
  SELECT CASE WHEN EXISTS (SELECT 1 FROM "VW_Pincode_Master" WHERE "Pincode" = $1) THEN 'true' ELSE 'false' END $$;

DROP FUNCTION IF EXISTS USP_GetSubTerritoryByPincode;
CREATE FUNCTION USP_GetSubTerritoryByPincode(PinCode citext) RETURNS TABLE ("SubTerritoryCode" citext, "SubTerritoryName" citext)
  LANGUAGE sql AS $$
  SELECT p."SubTerritoryCode", (SELECT g."GeographyName" FROM "Geography" g WHERE g."GeographyCode" = p."SubTerritoryCode" LIMIT 1)
  FROM "Pincode_SubTerritory" p WHERE p."Pincode" = $1 ORDER BY 1 $$;

DROP FUNCTION IF EXISTS USP_GetDistributorListBySubTerritoryCode;
CREATE FUNCTION USP_GetDistributorListBySubTerritoryCode(SubTerritoryCode citext) RETURNS TABLE ("dis_code" citext, "dis_name" citext)
  LANGUAGE sql AS $$
  SELECT d."bp_id", d."bp_name" FROM "Distributor_SubTerritory" s JOIN "VW_BP_DIST" d ON d."bp_id" = s."bp_id"
  WHERE s."SubTerritoryCode" = $1 AND d."bp_status" ORDER BY d."bp_name" $$;

-- Always one row: Status 1 when a retailer has this mobile (its ids, LOB, card), else a new retailer.
DROP FUNCTION IF EXISTS USP_Check_Retailer_Master_Mobile;
CREATE FUNCTION USP_Check_Retailer_Master_Mobile(Mobile citext, AssetCode citext) RETURNS TABLE ("RootsID" citext, "CPRetailerID" citext,
    "SEEDRetailerID" citext, "LOB" citext, "LCN" citext, "Status" integer, "Verification_Code" integer, "IsNewRetailer" text,
    "IsPartialRetailer" text, "RetailerType" citext, "IsRetailerDeleted" boolean) LANGUAGE sql AS $$
  SELECT r."Retailer_id", r."OldCP_ID", r."OldSeeds_ID", r."LOB", retailer_card(r."Retailer_id"), (r."Retailer_id" IS NOT NULL)::integer,
    r."Verification_Code", CASE WHEN r."Retailer_id" IS NULL THEN 'YES' ELSE 'NO' END,
    CASE WHEN r."Retailer_id" IS NOT NULL AND r."LOB" IS NULL THEN 'YES' ELSE 'NO' END, r."LOB", NOT coalesce(r."RecordStatus", true)
  FROM (SELECT 1) x LEFT JOIN LATERAL (SELECT * FROM "Retailer_Master" WHERE "Primary_Mobile" = $1
    ORDER BY "RecordStatus" DESC, "Ret_ID" DESC LIMIT 1) r ON true $$;

-- Retailers already holding a PAN (as PAN_Number or as a PAN govt proof), with their assigned user.
DROP FUNCTION IF EXISTS USP_CheckPANCardNo;
CREATE FUNCTION USP_CheckPANCardNo(PAN_Number citext) RETURNS TABLE ("Retailer_id" citext, "Firm_Name" citext, "TerritoryCode" citext,
    "SIO" citext) LANGUAGE sql AS $$
  SELECT r."Retailer_id", r."Firm_Name", r."TerritoryCode",
    (SELECT l."emp_name" FROM "VW_BP_User" u JOIN "VW_Login_Master" l ON l."user_id" = u."User_Id" WHERE u."bp_id" = r."Retailer_id"
     ORDER BY u."User_Id" LIMIT 1)
  FROM "Retailer_Master" r WHERE coalesce($1, '') <> '' AND (r."PAN_Number" = $1 OR (r."Govt_Proof" IN (2, 8) AND r."Identity_Number" = $1))
  ORDER BY r."Ret_ID" $$;

-- The PAYBACK reply to a demographics update of a retailer, with its change group.
DROP FUNCTION IF EXISTS USP_InsertProfileUpdate_PB_API_Response;
CREATE FUNCTION USP_InsertProfileUpdate_PB_API_Response(Retailer_id citext, ProfileUpdateRequestXML citext, ProfileUpdateResponseXML citext,
    ProfileUpdateCode citext, ProfileUpdateMessage citext, Createdby citext, GroupId uuid) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "VW_PB_RetailerProfileUpdate" ("Retailer_ID", "ProfileUpdateRequestXML", "ProfileUpdateResponseXML", "ProfileUpdateCode",
    "ProfileUpdateMessage", "Createdby", "Channel", "GroupID") VALUES ($1, $2, $3, $4, $5, $6, 'MOBILE APP', $7);
  SELECT 1 $$;
