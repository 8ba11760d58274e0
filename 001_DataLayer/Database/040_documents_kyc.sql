-- Documents and images, KYC (DOB/PAN, Google Pay/UPI, WhatsApp), tagging and location,
-- Testimonials, verification and profile approval. Built on the retailer core (030):
-- "Retailer_Master", "VW_bp_collaterals" (documents, photos, testimonials), "Retailer_Doc_Temp",
-- "Retailer_Profile_Change", "VW_Retailer_CardPoints" (PAYBACK cards).

SET client_min_messages = warning;
-- KYC fields of a retailer (PAN status: NOTSUBMITTED, RECEIVED, VERIFIED, REJECTED, DISABLE).
ALTER TABLE "Retailer_Master" ADD COLUMN IF NOT EXISTS "Firm_Type" citext, ADD COLUMN IF NOT EXISTS "PAN_Status" citext,
  ADD COLUMN IF NOT EXISTS "PAN_Reject_Reason" citext, ADD COLUMN IF NOT EXISTS "PanValidate" integer,
  ADD COLUMN IF NOT EXISTS "DobValidate" integer;

-- Contribution tag of a retailer per year (the newest also becomes its Contributor_Type = bp_pareto_flag).
DROP TABLE IF EXISTS "Retailer_Contribution_Tag";
CREATE TABLE "Retailer_Contribution_Tag" ("Retailer_id" citext NOT NULL, "Tag_Year" citext NOT NULL, "Contribution_Tag" citext,
  "CreatedBy" citext, "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp, PRIMARY KEY ("Retailer_id", "Tag_Year"));

-- Change requests of retailer profiles (call centre COR/CCC, new profile NPA); RequestStatus 1 = open, 2 = done.
-- Nothing here creates them: they are inserted by the call-centre side (CR_IDKey is generated).
CREATE SEQUENCE IF NOT EXISTS profile_approval_seq;
ALTER TABLE "VW_BP_Profile_Approval" ALTER "CR_IDKey" SET DEFAULT nextval('profile_approval_seq'),
  ALTER "RequestStatus" SET DEFAULT 1, ALTER "CR_date" SET DEFAULT localtimestamp, ALTER "IsDocumentRejected" SET DEFAULT false,
  ADD COLUMN IF NOT EXISTS "ActionBy" citext, ADD COLUMN IF NOT EXISTS "ActionOn" timestamp;

-- PAYBACK enrolment requests and replies (USP_InsertEnrollment_PB_API_Response); a card issued goes to VW_Retailer_CardPoints.
DROP TABLE IF EXISTS "PB_Enrollment_Log";
CREATE TABLE "PB_Enrollment_Log" ("RecordID" serial PRIMARY KEY, "Retailer_id" citext, "RequestXML" citext, "ResponseXML" citext,
  "Token" citext, "LoyCardNumber" citext, "EnrollmentCode" citext, "EnrollmentMessage" citext, "Createdby" citext,
  "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp);

-- ---- Documents, photos, testimonials ----
DROP FUNCTION IF EXISTS USP_GetRetailerDocuments;
CREATE FUNCTION USP_GetRetailerDocuments(RetailerID citext) RETURNS TABLE ("DocType" citext, "URL" citext) LANGUAGE sql AS $$
  SELECT "coll_type", "coll_url" FROM "VW_bp_collaterals" WHERE "bp_id" = $1 ORDER BY "CreatedOn", "record_id" $$;

-- A document uploaded for a mobile number before its enrolment is saved (read by USP_GetRetailerImgTempFile).
DROP FUNCTION IF EXISTS USP_SaveDoc_Retailer_Img;
CREATE FUNCTION USP_SaveDoc_Retailer_Img(Mobile citext, Coll_url citext, docType integer) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "Retailer_Doc_Temp" ("Mobile", "Coll_url", "docType") VALUES ($1, $2, $3);
  SELECT 1 $$;

DROP FUNCTION IF EXISTS collateral_add;
CREATE FUNCTION collateral_add(id citext, channel citext, type citext, url citext, details citext) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "VW_bp_collaterals" ("bp_id", "Coll_Channel", "coll_type", "coll_status", "coll_url", "Coll_details")
  VALUES ($1, $2, $3, 'UPLOADED', $4, $5);
  SELECT 1 $$;

-- The newest RetailerProfile row is the retailer's photo (VW_bp_collaterals_ProfileImage).
DROP FUNCTION IF EXISTS USP_SaveRetailerImage;
CREATE FUNCTION USP_SaveRetailerImage(RetailerID citext, Channel citext, Coll_url citext) RETURNS integer LANGUAGE sql AS $$
  SELECT collateral_add($1, $2, 'RetailerProfile', $3, NULL) $$;

-- A testimonial: its text, with the image URL ('' when none was sent).
DROP FUNCTION IF EXISTS USP_SaveTest;
CREATE FUNCTION USP_SaveTest(RetailerID citext, Channel citext, Coll_url citext, Coll_details citext) RETURNS integer LANGUAGE sql AS $$
  SELECT collateral_add($1, $2, 'Testimonial', $3, $4) $$;

-- ---- DOB / PAN ----
DROP FUNCTION IF EXISTS USP_Check_RetailerDOB_Valid;
CREATE FUNCTION USP_Check_RetailerDOB_Valid(RetailerId citext) RETURNS TABLE ("PanStatus" citext, "dobStatus" citext, "FirmType" citext)
  LANGUAGE sql AS $$
  SELECT coalesce("PAN_Status", CASE WHEN coalesce("PAN_Number", '') = '' THEN 'NOTSUBMITTED' ELSE 'RECEIVED' END),
    CASE WHEN "Retailer_DoB" IS NULL THEN 'NOTSUBMITTED' ELSE 'SUBMITTED' END, "Firm_Type"
  FROM "Retailer_Master" WHERE "Retailer_id" = $1 $$;

DROP FUNCTION IF EXISTS USP_Check_RetailerREJECT_STATUS;
CREATE FUNCTION USP_Check_RetailerREJECT_STATUS(RetailerId citext) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT coalesce("PAN_Reject_Reason", '') FROM "Retailer_Master" WHERE "Retailer_id" = $1 $$;

-- PAN details with the newest PAN_CARD document (ENV is not needed: URLs are site paths).
DROP FUNCTION IF EXISTS spGetMyPanCardDetailsNew;
CREATE FUNCTION spGetMyPanCardDetailsNew(RetailerId citext, ENV citext) RETURNS TABLE ("firm_name" citext, "pan_number" citext,
    "FirmType" citext, "PAN_DOC_URL" citext, "Firm_Service" citext) LANGUAGE sql AS $$
  SELECT "Firm_Name", "PAN_Number", "Firm_Type", retailer_doc("Retailer_id", '{PAN_CARD}'), "LOB"
  FROM "Retailer_Master" WHERE "Retailer_id" = $1 $$;

-- New DOB and/or PAN (number, firm type, PAN copy as the PAN_CARD document; the PAN goes back to RECEIVED).
-- A changed DOB is recorded as a PAYBACK change group. Result '1' = saved, '0' = no such retailer.
DROP FUNCTION IF EXISTS USP_Update_RetailerDOB;
CREATE FUNCTION USP_Update_RetailerDOB(Retailer_id citext, Retailer_DoB timestamp, PanValidate integer, firmtype citext,
    panNumber citext, PanImage citext, DobValidate integer, INOUT Result citext, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE old "Retailer_Master"; cur "Retailer_Master";
BEGIN
  Result := '0'; rows_affected := 0;
  SELECT * INTO old FROM "Retailer_Master" r WHERE r."Retailer_id" = Retailer_id;
  IF NOT FOUND THEN RETURN; END IF;
  UPDATE "Retailer_Master" r SET "Retailer_DoB" = coalesce(Retailer_DoB, r."Retailer_DoB"),
    "PAN_Number" = coalesce(nullif(panNumber, ''), r."PAN_Number"), "Firm_Type" = coalesce(nullif(firmtype, ''), r."Firm_Type"),
    "PAN_Status" = CASE WHEN coalesce(panNumber, '') <> '' THEN 'RECEIVED' ELSE r."PAN_Status" END,
    "PAN_Reject_Reason" = CASE WHEN coalesce(panNumber, '') <> '' THEN NULL ELSE r."PAN_Reject_Reason" END,
    "PanValidate" = PanValidate, "DobValidate" = DobValidate, "ModifiedOn" = localtimestamp
  WHERE r."Retailer_id" = old."Retailer_id" RETURNING * INTO cur;
  IF coalesce(PanImage, '') NOT IN ('', '/RetailerDocuments/') THEN
    DELETE FROM "VW_bp_collaterals" WHERE "bp_id" = old."Retailer_id" AND "coll_type" = 'PAN_CARD';
    PERFORM collateral_add(old."Retailer_id", 'MOBILE APP', 'PAN_CARD', PanImage, panNumber);
  END IF;
  IF old."Retailer_DoB" IS DISTINCT FROM cur."Retailer_DoB" THEN
    INSERT INTO "Retailer_Profile_Change" ("Retailer_id", "GroupID", "FieldName", "OldValue", "NewValue")
    VALUES (old."Retailer_id", gen_random_uuid(), 'RETAILER_DOB', old."Retailer_DoB"::date::text, cur."Retailer_DoB"::date::text);
  END IF;
  Result := '1'; rows_affected := 1;
END $$;

-- ---- Google Pay / UPI, WhatsApp ----
-- Status 1 when another retailer already uses the Google Pay number (ValueType 1) or UPI id (other ValueType).
DROP FUNCTION IF EXISTS USP_CheckGooglePayUPI;
CREATE FUNCTION USP_CheckGooglePayUPI(Retailer_ID citext, ValueType integer, Value citext) RETURNS TABLE ("Status" integer, "Message" citext)
  LANGUAGE sql AS $$
  SELECT (o IS NOT NULL)::integer, CASE WHEN o IS NULL THEN w || ' ' || $3 || ' is available.'
    ELSE w || ' ' || $3 || ' is already registered with ROOTS ID ' || o || '.' END
  FROM (SELECT CASE $2 WHEN 1 THEN 'Google Pay number' ELSE 'UPI ID' END AS w,
    (SELECT "Retailer_id" FROM "Retailer_Master" WHERE "Retailer_id" IS DISTINCT FROM $1 AND CASE $2 WHEN 1 THEN "GooglePayNo" = $3
       ELSE $3 IN ("UPI_ID_firm", "UPI_ID_personal") END ORDER BY "Ret_ID" LIMIT 1) AS o) x $$;

-- RequestType 1: WhatsApp consent; otherwise the Google Pay / UPI details. Message '' = no such retailer.
DROP FUNCTION IF EXISTS USP_UpdateRetailerWhatsApp;
CREATE FUNCTION USP_UpdateRetailerWhatsApp(RetailerID citext, IsWhatsApp boolean, RequestType integer, IsGPay integer,
    GooglePayNo citext, UPI_TYPE_firm integer, UPI_TYPE_Personal integer, UPI_ID_firm citext, UPI_ID_personal citext,
    INOUT Message citext, OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  Message := ''; rows_affected := 0;
  IF RequestType = 1 THEN
    UPDATE "Retailer_Master" r SET "IsWhatsApp" = IsWhatsApp, "ModifiedOn" = localtimestamp WHERE r."Retailer_id" = RetailerID;
    GET DIAGNOSTICS rows_affected = ROW_COUNT;
    IF rows_affected > 0 THEN Message := 'WhatsApp consent ' || CASE WHEN IsWhatsApp THEN 'given' ELSE 'withdrawn' END || '.'; END IF;
  ELSE
    UPDATE "Retailer_Master" r SET "IsGPay" = CASE WHEN IsGPay = 1 THEN 'YES' ELSE 'NO' END, "GooglePayNo" = GooglePayNo,
      "UPI_TYPE_firm" = UPI_TYPE_firm, "UPI_TYPE_Personal" = UPI_TYPE_Personal, "UPI_ID_firm" = UPI_ID_firm,
      "UPI_ID_personal" = UPI_ID_personal, "ModifiedOn" = localtimestamp WHERE r."Retailer_id" = RetailerID;
    GET DIAGNOSTICS rows_affected = ROW_COUNT;
    IF rows_affected > 0 THEN Message := 'Google Pay / UPI details updated.'; END IF;
  END IF;
END $$;

-- ---- Tagging and location ----
DROP FUNCTION IF EXISTS AddRetailerTaggng;
CREATE FUNCTION AddRetailerTaggng(RetaileID citext, Contribution_Tag citext, Contribution_Tag_Year citext, CreatedBy citext)
  RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "Retailer_Contribution_Tag" ("Retailer_id", "Tag_Year", "Contribution_Tag", "CreatedBy") VALUES ($1, $3, $2, $4)
  ON CONFLICT ("Retailer_id", "Tag_Year") DO UPDATE SET "Contribution_Tag" = $2, "CreatedBy" = $4, "CreatedOn" = localtimestamp;
  WITH u AS (UPDATE "Retailer_Master" SET "Contributor_Type" = $2, "ModifiedOn" = localtimestamp WHERE "Retailer_id" = $1
    AND $3 >= ALL (SELECT "Tag_Year" FROM "Retailer_Contribution_Tag" WHERE "Retailer_id" = $1) RETURNING 1)
  SELECT count(*)::integer FROM u $$;

-- The retailers of a user with their (first) distributor and newest contribution tag.
DROP FUNCTION IF EXISTS USP_Retailer_ForContributorType;
CREATE FUNCTION USP_Retailer_ForContributorType(User_Key citext) RETURNS TABLE ("Retailer_id" citext, "Firm_Name" citext,
    "Primary_Mobile" citext, "dis_name" citext, "dis_code" citext, "District" citext, "Contributor_Type" citext,
    "Counter_Type" citext, "YEAR" citext) LANGUAGE sql AS $$
  SELECT r."Retailer_id", r."Firm_Name", r."Primary_Mobile", d."bp_name", d."bp_id", r."District",
    coalesce(t."Contribution_Tag", r."Contributor_Type"), r."Counter_Type", t."Tag_Year"
  FROM "VW_BP_User" u JOIN "Retailer_Master" r ON r."Retailer_id" = u."bp_id"
  LEFT JOIN LATERAL (SELECT x."bp_id", x."bp_name" FROM "VW_BP_Mapping" m JOIN "VW_BP_DIST" x ON x."bp_id" = m."parent_bp_id"
    WHERE m."bp_id" = r."Retailer_id" ORDER BY x."bp_id" LIMIT 1) d ON true
  LEFT JOIN LATERAL (SELECT * FROM "Retailer_Contribution_Tag" c WHERE c."Retailer_id" = r."Retailer_id"
    ORDER BY c."Tag_Year" DESC LIMIT 1) t ON true
  WHERE u."User_Id"::text = $1 AND r."RecordStatus" ORDER BY r."Firm_Name", r."Retailer_id" $$;

DROP FUNCTION IF EXISTS USP_UpdateRetailerLocation;
CREATE FUNCTION USP_UpdateRetailerLocation(Retailer_ID citext, Longitude citext, Latitude citext) RETURNS integer LANGUAGE sql AS $$
  WITH u AS (UPDATE "Retailer_Master" SET "bp_long" = $2, "bp_lati" = $3, "ModifiedOn" = localtimestamp WHERE "Retailer_id" = $1
    RETURNING 1) SELECT count(*)::integer FROM u $$;

-- ---- Verification ----
-- Retailers not yet approved in a territory or sub-territory (CP or SEED).
DROP FUNCTION IF EXISTS USP_SelectRetailerStatus;
CREATE FUNCTION USP_SelectRetailerStatus(Code citext) RETURNS TABLE ("Retailer_id" citext, "Name" citext, "Firm_Name" citext,
    "Primary_Mobile" citext, "State" citext, "District" citext, "VerificationStatus" citext, "VerificationCode" integer,
    "SubTerritoryCode" citext, "SEED_SubTerritoryCode" citext) LANGUAGE sql AS $$
  SELECT "Retailer_id", concat_ws(' ', "First_Name", "Last_Name"), "Firm_Name", "Primary_Mobile", "State", "District",
    coalesce("Verification_Status", 'PENDING'), coalesce("Verification_Code", 0), "SubTerritoryCode", "SEEDSubTerritoryCode"
  FROM "Retailer_Master" WHERE $1 IN ("TerritoryCode", "SubTerritoryCode", "SEEDSubTerritoryCode")
    AND coalesce("Verification_Code", 0) <> 1 AND "RecordStatus" ORDER BY "Ret_ID" $$;

-- The sales person's verdict (Verification_Code 1 = approved, 0 = pending, other = rejected with RejectReason);
-- returns the retailer's mobile and WhatsApp = 'YES' when an approved retailer gave WhatsApp consent.
DROP FUNCTION IF EXISTS USP_Update_Profile_Verification_Details;
CREATE FUNCTION USP_Update_Profile_Verification_Details(Retailer_id citext, SubTerritoryCode citext, Verification_Code integer,
    SalesPersonCode citext, RejectReason citext, Counter_Type citext, INOUT Primary_Mobile citext, INOUT WhatsApp citext,
    OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE w boolean;
BEGIN
  UPDATE "Retailer_Master" r SET "SubTerritoryCode" = coalesce(nullif(SubTerritoryCode, ''), r."SubTerritoryCode"),
    "Verification_Code" = Verification_Code,
    "Verification_Status" = CASE Verification_Code WHEN 1 THEN 'APPROVED' WHEN 0 THEN 'PENDING' ELSE 'REJECTED' END,
    "SIO_Approved" = SalesPersonCode, "SIO_Approval_Date" = localtimestamp,
    "SIORemarks" = CASE WHEN Verification_Code = 1 THEN r."SIORemarks" ELSE RejectReason END,
    "Counter_Type" = coalesce(nullif(Counter_Type, ''), r."Counter_Type"), "ModifiedOn" = localtimestamp
  WHERE r."Retailer_id" = Retailer_id RETURNING r."Primary_Mobile", r."IsWhatsApp" INTO Primary_Mobile, w;
  GET DIAGNOSTICS rows_affected = ROW_COUNT;
  Primary_Mobile := coalesce(Primary_Mobile, '');
  WhatsApp := CASE WHEN w AND Verification_Code = 1 THEN 'YES' ELSE 'NO' END;
END $$;

-- 1 when the retailer is approved and has no PAYBACK card yet (enrol it), else 0.
DROP FUNCTION IF EXISTS USP_CheckRetailerVerificationStatus;
CREATE FUNCTION USP_CheckRetailerVerificationStatus(Retailer_id citext) RETURNS SETOF integer LANGUAGE sql AS $$
  SELECT coalesce((SELECT ("Verification_Code" = 1 AND retailer_card($1) IS NULL)::integer
    FROM "Retailer_Master" WHERE "Retailer_id" = $1), 0) $$;

-- 1 when the profile has firm name, first/last name, mobile, gender, shop address 1, state, district and PIN code.
DROP FUNCTION IF EXISTS USP_CheckProfileMandatoryItems;
CREATE FUNCTION USP_CheckProfileMandatoryItems(RetailerID citext) RETURNS SETOF integer LANGUAGE sql AS $$
  SELECT coalesce((SELECT (coalesce("Firm_Name", '') <> '' AND coalesce("First_Name", '') <> '' AND coalesce("Last_Name", '') <> ''
    AND coalesce("Primary_Mobile", '') <> '' AND coalesce("Ret_Gender", '') <> '' AND coalesce("Shop_Address1", '') <> ''
    AND coalesce("State", '') <> '' AND coalesce("District", '') <> '' AND coalesce("PINCode", '') <> '')::integer
    FROM "Retailer_Master" WHERE "Retailer_id" = $1), 0) $$;

-- 1 (block the enrolment) when the retailer already has a PAYBACK card.
DROP FUNCTION IF EXISTS USP_CheckRetailerPBCardNoBeforeCallingPBEnrollment;
CREATE FUNCTION USP_CheckRetailerPBCardNoBeforeCallingPBEnrollment(RetailerID citext) RETURNS SETOF integer LANGUAGE sql AS $$
  SELECT (coalesce(retailer_card($1), '') <> '')::integer $$;

-- ---- PAYBACK enrolment (PBAPIConsumption.MemberEnrollment) ----
DROP FUNCTION IF EXISTS USP_GetRetailerDetailsForPaybackEnrollment;
CREATE FUNCTION USP_GetRetailerDetailsForPaybackEnrollment(Retailer_id citext, Environment citext) RETURNS TABLE (
    "PromotionalId" integer, "SourcedAssociationId" integer, "PhysicalCardTypeId" integer, "MemberCardTypeId" integer,
    "MemberClassId" integer, "Salutation" citext, "FirstName" citext, "LastName" citext, "DateOfBirth" timestamp, "ZipCode" citext,
    "City" citext, "Region" citext, "AdditionalAddress1" citext, "AdditionalAddress2" citext, "ExtraAddress1" citext,
    "Number" citext, "Address" citext, "LinkMobile" citext, "CommunicationChannel" integer, "PartnerShortName" citext,
    "AssociationNumber" citext, "AssociationAccountNumber" citext, "AssociationType" citext) LANGUAGE sql AS $$
  SELECT NULL::integer, 1, 1, 1, 1, CASE upper(left("Ret_Gender", 1)) WHEN 'F' THEN 'Ms' ELSE 'Mr' END::citext, "First_Name",
    "Last_Name", coalesce("Retailer_DoB", '1900-01-01'), "PINCode", "District", "State", "Shop_Address1", "Shop_Address2",
    "VillageArea", "Primary_Mobile", "Email", 'Y'::citext, 1, 'ROOTS'::citext, "Retailer_id", "Retailer_id", 'RETAILER'::citext
  FROM "Retailer_Master" WHERE "Retailer_id" = $1 $$;

-- Logs the enrolment; on success the card issued becomes the retailer's ROOTS card (VW_Retailer_CardPoints).
DROP FUNCTION IF EXISTS USP_InsertEnrollment_PB_API_Response;
CREATE FUNCTION USP_InsertEnrollment_PB_API_Response(Retailer_id citext, EnrollmentRequestXML citext, EnrollmentResponseXML citext,
    Token citext, LoyCardNumber citext, EnrollmentCode citext, EnrollmentMessage citext, Createdby citext, INOUT RecordID citext,
    OUT rows_affected integer) LANGUAGE plpgsql AS $$
#variable_conflict use_variable
BEGIN
  INSERT INTO "PB_Enrollment_Log" ("Retailer_id", "RequestXML", "ResponseXML", "Token", "LoyCardNumber", "EnrollmentCode",
    "EnrollmentMessage", "Createdby") VALUES (Retailer_id, EnrollmentRequestXML, EnrollmentResponseXML, Token, LoyCardNumber,
    EnrollmentCode, EnrollmentMessage, Createdby) RETURNING "RecordID"::text INTO RecordID;
  IF EnrollmentCode = '1' AND coalesce(LoyCardNumber, '') <> '' THEN
    INSERT INTO "VW_Retailer_CardPoints" ("RetailerID", "CardNo", "PrincipalClassifier", "SendLoyCardNo", "TableName")
    VALUES (Retailer_id, LoyCardNumber, 1, LoyCardNumber, 'ROOTS');
  END IF;
  rows_affected := 1;
END $$;

-- ---- Profile approval ----
-- Raw ADO (all text): the retailer's PAYBACK demographics as they are now.
DROP FUNCTION IF EXISTS USP_getRetailerDetailsForProfileUpdate;
CREATE FUNCTION USP_getRetailerDetailsForProfileUpdate(RetailerID citext) RETURNS TABLE ("RetailerID" text, "PINCode" text,
    "District" text, "State" text, "Shop_Address1" text, "Shop_Address2" text, "Primary_Mobile" text, "Email" text,
    "Retailer_DoB" text) LANGUAGE sql AS $$
  SELECT "Retailer_id"::text, "PINCode"::text, "District"::text, "State"::text, "Shop_Address1"::text, "Shop_Address2"::text,
    "Primary_Mobile"::text, "Email"::text, to_char("Retailer_DoB", 'YYYY-MM-DD')
  FROM "Retailer_Master" WHERE "Retailer_id" = $1 $$;

-- Raw ADO: the current shop address of the request's retailer as "Shop Address1 :..<br>..Shop Address4 :..".
DROP FUNCTION IF EXISTS USP_SelectBP_Profile_Approval;
CREATE FUNCTION USP_SelectBP_Profile_Approval(CR_IDKey citext) RETURNS TABLE ("ShopAddress" text) LANGUAGE sql AS $$
  SELECT format('Shop Address1 :%s<br>Shop Address2 :%s<br>Shop Address3 :%s<br>Shop Address4 :%s', coalesce(r."Shop_Address1", ''),
    coalesce(r."Shop_Address2", ''), coalesce(r."Shop_Address3", ''), coalesce(r."Shop_Address4", ''))
  FROM "VW_BP_Profile_Approval" p JOIN "Retailer_Master" r ON r."Retailer_id" = p."bp_id" WHERE p."CR_IDKey" = $1::text::numeric $$;

-- Carries out a request: NPA approves the new retailer (or marks its documents rejected when the request says so);
-- COR/CCC set the retailer's field CR_Field_name (a Retailer_Master column) to CR_New_Value. Then the request is closed.
DROP FUNCTION IF EXISTS USP_ProfileApprovalAction;
CREATE FUNCTION USP_ProfileApprovalAction(CR_Type citext, bp_id citext, CR_Date timestamp, CR_Field_name citext, CR_Old_Value citext,
    CR_New_Value citext, User_ID bigint, CR_IDKey numeric, ModifiedBy citext) RETURNS integer LANGUAGE plpgsql AS $$
#variable_conflict use_variable
DECLARE req "VW_BP_Profile_Approval"; col text; typ text; n integer := 0;
BEGIN
  SELECT * INTO req FROM "VW_BP_Profile_Approval" p WHERE p."CR_IDKey" = CR_IDKey;
  IF upper(CR_Type) = 'NPA' THEN
    UPDATE "Retailer_Master" r SET "IsDocumentRejected" = coalesce(req."IsDocumentRejected", false),
      "DocumentRejectionReason" = CASE WHEN req."IsDocumentRejected" THEN req."DocumentRejectionReason" END,
      "Verification_Code" = CASE WHEN req."IsDocumentRejected" THEN r."Verification_Code" ELSE 1 END,
      "Verification_Status" = CASE WHEN req."IsDocumentRejected" THEN 'DOCUMENT REJECTED' ELSE 'APPROVED' END,
      "Modifiedby" = ModifiedBy, "ModifiedOn" = localtimestamp WHERE r."Retailer_id" = bp_id;
    GET DIAGNOSTICS n = ROW_COUNT;
  ELSE
    SELECT c.column_name, c.data_type INTO col, typ FROM information_schema.columns c
    WHERE c.table_name = 'Retailer_Master' AND lower(c.column_name) = lower(CR_Field_name);
    IF col IS NOT NULL THEN
      EXECUTE format('UPDATE "Retailer_Master" SET %I = $1::text::%s, "Modifiedby" = $2, "ModifiedOn" = localtimestamp
        WHERE "Retailer_id" = $3', col, CASE WHEN typ = 'USER-DEFINED' THEN 'citext' ELSE typ END) USING CR_New_Value, ModifiedBy, bp_id;
      GET DIAGNOSTICS n = ROW_COUNT;
    END IF;
  END IF;
  IF n > 0 THEN PERFORM retailer_history(bp_id, 'EDIT'); END IF;
  UPDATE "VW_BP_Profile_Approval" p SET "RequestStatus" = 2, "ActionBy" = ModifiedBy, "ActionOn" = localtimestamp
  WHERE p."CR_IDKey" = CR_IDKey;
  RETURN n;
END $$;
