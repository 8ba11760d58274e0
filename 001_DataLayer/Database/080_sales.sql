-- Sales entry, sales validation.
-- Retailer sales: VW_Retailer_Sales is the base table (one line per retailer, distributor, month,
-- product; Quntity = the total quantity). Products (VW_Product), the months open for entry
-- (VW_Sales_Entry_For), NAV (distributor invoice) quantities (VW_Dist_Sales_Detail, sd_type 'NAV'),
-- distributor-territory users (VW_Dist_Mapping_New_Dist) and employee names (GETEmployeeDetail)
-- are master data. Retailers and their distributor mapping are the retailer core's (030).
SET client_min_messages = warning;

CREATE SEQUENCE IF NOT EXISTS "VW_Retailer_Sales_ID_seq";
ALTER TABLE "VW_Retailer_Sales" ALTER COLUMN "Retailer_Sales_ID" SET DEFAULT nextval('"VW_Retailer_Sales_ID_seq"'),
  ALTER COLUMN "RecordStatus" SET DEFAULT true, ALTER COLUMN "CreatedOn" SET DEFAULT localtimestamp;

-- Validation: one header per distributor, territory and year; L1_Month is the last month the SIO
-- (level 1) validated, so months January..L1_Month of Year are validated. Levels 2-4 (distributor,
-- TSL, SD: month, reason, rejection comment) are kept by other applications.
CREATE SEQUENCE IF NOT EXISTS "Sales_Validation_ID_seq";
ALTER TABLE "VW_Retailer_Sales_Validation_Master" ADD COLUMN IF NOT EXISTS "Year" integer;
ALTER TABLE "VW_Retailer_Sales_Validation_Master" ALTER COLUMN "Validation_ID" SET DEFAULT nextval('"Sales_Validation_ID_seq"'),
  ALTER COLUMN "RecordStatus" SET DEFAULT true, ALTER COLUMN "CreatedOn" SET DEFAULT localtimestamp;

-- The distributor mapping views show the validation headers (drop the 010 tables or older views).
DO $$ DECLARE t text; k "char"; BEGIN
  FOREACH t IN ARRAY ARRAY['VW_Dist_Mapping', 'VW_Dist_Mapping_New_For_Details_Refresh', 'VW_Dist_Mapping_New_For_Details'] LOOP
    SELECT relkind INTO k FROM pg_class WHERE relname = t AND relnamespace = 'public'::regnamespace;
    IF k = 'v' THEN EXECUTE format('DROP VIEW %I', t); ELSIF k = 'r' THEN EXECUTE format('DROP TABLE %I', t); END IF;
  END LOOP; END $$;

-- A verifier id as a number (they are login ids), 0 when it is not one.
CREATE OR REPLACE FUNCTION sales_login_id(v citext) RETURNS bigint LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE WHEN $1 ~ '^[0-9]{1,18}$' THEN $1::bigint ELSE 0 END $$;

CREATE VIEW "VW_Dist_Mapping" AS
  SELECT sales_login_id("Verifier_L1") AS "User_ID", "Dist_code" AS "bp_id",
         upper(to_char("L1_Month", 'Mon-YY'))::citext AS "verified_till", "Validation_ID"
  FROM "VW_Retailer_Sales_Validation_Master" WHERE "RecordStatus" AND "L1_Month" IS NOT NULL;

CREATE VIEW "VW_Dist_Mapping_New_For_Details" AS
  SELECT sales_login_id("Verifier_L1")::integer AS "Emp_ID", "Dist_code" AS "bp_id", "Year" AS "YEA",
         "Verifier_L1", "Verifier_L2", "Verifier_L3", "Verifier_L4",
         upper(to_char("L1_Month", 'Mon-YY'))::citext AS "verified_till", upper(to_char("L2_Month", 'Mon-YY'))::citext AS "verified_till2",
         upper(to_char("L3_Month", 'Mon-YY'))::citext AS "verified_till3", upper(to_char("L4_Month", 'Mon-YY'))::citext AS "verified_till4",
         "Validation_ID", extract(year FROM "CreatedOn")::integer AS "CreationDate", "TerritoryCode" AS "tcode"
  FROM "VW_Retailer_Sales_Validation_Master" WHERE "RecordStatus" AND "L1_Month" IS NOT NULL;

CREATE VIEW "VW_Dist_Mapping_New_For_Details_Refresh" AS SELECT * FROM "VW_Dist_Mapping_New_For_Details";

-- Whether month (1st of it) is validated for the distributor in the territory.
CREATE OR REPLACE FUNCTION sales_month_validated(dist citext, tcode citext, month date) RETURNS boolean LANGUAGE sql STABLE AS $$
  SELECT EXISTS (SELECT 1 FROM "VW_Retailer_Sales_Validation_Master"
    WHERE "Dist_code" = $1 AND coalesce("TerritoryCode", '') = coalesce($2, '') AND "RecordStatus"
      AND "Year" = extract(year FROM $3) AND "L1_Month" >= $3) $$;

-- ---- Sales entry ----

-- Whether a retailer's sales for a month may be entered: NOT-EXISTS (not mapped to the distributor),
-- PENDING (a profile change awaits approval), VALIDATED (the month is validated), NOT-VERIFIED
-- (the retailer has sales of the previous month that are not validated yet), else EXISTS.
DROP FUNCTION IF EXISTS USP_GetDistributorSalesData(citext, citext, integer, integer);
CREATE FUNCTION USP_GetDistributorSalesData(RetailerId citext, DisCode citext, Month integer, Year integer)
    RETURNS TABLE("Status" citext) LANGUAGE plpgsql AS $$
DECLARE tcode citext; entry date := make_date(Year, Month, 1); prev date := make_date(Year, Month, 1) - interval '1 month';
BEGIN
  SELECT m."TerritoryCode" INTO tcode FROM "VW_BP_Mapping_SalesEntry" m WHERE m.bp_id = RetailerId AND m.parent_bp_id = DisCode;
  IF NOT FOUND THEN RETURN QUERY SELECT 'NOT-EXISTS'::citext;
  ELSIF EXISTS (SELECT 1 FROM "VW_BP_Profile_Approval" a WHERE a.bp_id = RetailerId AND a."RequestStatus" = 1) THEN
    RETURN QUERY SELECT 'PENDING'::citext;
  ELSIF sales_month_validated(DisCode, tcode, entry) THEN RETURN QUERY SELECT 'VALIDATED'::citext;
  ELSIF EXISTS (SELECT 1 FROM "VW_Retailer_Sales" s WHERE s."RetailerId" = RetailerId AND s."Dis_code" = DisCode AND s."Date" = prev)
      AND NOT sales_month_validated(DisCode, tcode, prev) THEN RETURN QUERY SELECT 'NOT-VERIFIED'::citext;
  ELSE RETURN QUERY SELECT 'EXISTS'::citext;
  END IF;
END $$;

-- Adds a sales line, or changes the one with this Retailer_Sales_ID (or, for 0, the line of the same
-- retailer, distributor, month and product).
DROP FUNCTION IF EXISTS USP_SaveRetailerSales(bigint, citext, citext, timestamp, integer, numeric, numeric, numeric, citext, citext);
CREATE FUNCTION USP_SaveRetailerSales(Retailer_Sales_ID bigint, Dis_code citext, RetailerId citext, Date timestamp, ProductId integer,
    TotalQty numeric, ScanQty numeric, InputQty numeric, CreatedBy citext, ModifiedBy citext) RETURNS integer LANGUAGE plpgsql AS $$
BEGIN
  UPDATE "VW_Retailer_Sales" s SET "Dis_code" = $2, "RetailerId" = $3, "Date" = $4, "ProductId" = $5, "Quntity" = $6,
      "ScanQty" = $7, "InputQty" = $8, "ModifiedBy" = $10, "ModifiedOn" = localtimestamp
    WHERE CASE WHEN coalesce($1, 0) <> 0 THEN s."Retailer_Sales_ID" = $1
      ELSE s."Dis_code" = $2 AND s."RetailerId" = $3 AND s."Date" = $4 AND s."ProductId" = $5 END;
  IF NOT FOUND THEN
    INSERT INTO "VW_Retailer_Sales" ("Dis_code", "RetailerId", "Date", "ProductId", "Quntity", "ScanQty", "InputQty",
        "CreatedBy", "ModifiedBy", "Data_Entry_Method")
      VALUES ($2, $3, $4, $5, $6, $7, $8, $9, $10, 'MOBILE APP');
  END IF;
  RETURN 1;
END $$;

-- The saved lines of a retailer with a distributor in the month of EntryDate.
DROP FUNCTION IF EXISTS USP_SALESSEARCH_SIOAPP(citext, citext, citext);
CREATE FUNCTION USP_SALESSEARCH_SIOAPP(RETAILERID citext, EntryDate citext, DIS_CODE citext)
    RETURNS TABLE("ProductId" numeric, "prod_name" citext, "InputQty" numeric, "ScanQty" numeric, "TotalQty" numeric,
      "CreatedBy" citext, "CreatedOn" text, "Data_Entry_Method" citext, "DATE" text, "Dis_code" citext, "ModifiedBy" citext,
      "ModifiedOn" text, "Retailer_Sales_ID" numeric, "RetailerId" citext) LANGUAGE sql AS $$
  SELECT s."ProductId", p.prod_name, s."InputQty"::numeric, s."ScanQty"::numeric, s."Quntity"::numeric, s."CreatedBy",
         to_char(s."CreatedOn", 'YYYY-MM-DD HH24:MI:SS'), s."Data_Entry_Method", to_char(s."Date", 'YYYY-MM-DD'), s."Dis_code",
         s."ModifiedBy", to_char(s."ModifiedOn", 'YYYY-MM-DD HH24:MI:SS'), s."Retailer_Sales_ID", s."RetailerId"
  FROM "VW_Retailer_Sales" s LEFT JOIN "VW_Product" p ON p.prod_id = s."ProductId"
  WHERE s."RetailerId" = $1 AND s."Dis_code" = $3 AND s."Date" = date_trunc('month', $2::date)
  ORDER BY s."ProductId" $$;

-- The company's active products, with the quantities the retailer has for the month.
DROP FUNCTION IF EXISTS USP_SALESSEARCH_SIOAPPFORPRODUCT(citext, citext, citext);
CREATE FUNCTION USP_SALESSEARCH_SIOAPPFORPRODUCT(RETAILERID citext, EntryDate citext, DIS_CODE citext)
    RETURNS TABLE("ProductId" numeric, "Product" citext, "UOM" citext, "InputQty" integer, "ScanQty" numeric, "TotalQty" numeric)
    LANGUAGE sql AS $$
  SELECT p.prod_id::numeric, p.prod_name, p."UOM", coalesce(s."InputQty", 0)::integer, s."ScanQty"::numeric, s."Quntity"::numeric
  FROM "VW_Product" p LEFT JOIN "VW_Retailer_Sales" s ON s."ProductId" = p.prod_id AND s."RetailerId" = $1 AND s."Dis_code" = $3
    AND s."Date" = date_trunc('month', $2::date)
  WHERE p."Prod_company" = 'RALTEVIO' AND p.prod_status
  ORDER BY p.prod_id $$;

-- ---- Sales validation ----

DROP FUNCTION IF EXISTS USP_SelectYearFrom2012ToCurrentYear();
CREATE FUNCTION USP_SelectYearFrom2012ToCurrentYear() RETURNS TABLE("Year" integer) LANGUAGE sql AS $$
  SELECT generate_series(2012, extract(year FROM localtimestamp)::integer) $$;

-- Last validated month of a distributor's year (in a territory / in any); no row when none.
DROP FUNCTION IF EXISTS USP_SelectVerifiedMonth(citext, citext, citext);
CREATE FUNCTION USP_SelectVerifiedMonth(Dist_code citext, Year citext, TerritoryCode citext)
    RETURNS TABLE("Month" integer, "MonthSD" integer) LANGUAGE sql AS $$
  SELECT extract(month FROM max("L1_Month"))::integer, coalesce(extract(month FROM max("L4_Month")), 0)::integer
  FROM "VW_Retailer_Sales_Validation_Master"
  WHERE "Dist_code" = $1 AND "Year" = $2::integer AND "TerritoryCode" = $3 AND "RecordStatus"
  HAVING max("L1_Month") IS NOT NULL $$;

DROP FUNCTION IF EXISTS USP_SelectVerifiedMonth_V1(citext, citext);
CREATE FUNCTION USP_SelectVerifiedMonth_V1(Dist_code citext, Year citext)
    RETURNS TABLE("Month" integer, "MonthSD" integer) LANGUAGE sql AS $$
  SELECT extract(month FROM max("L1_Month"))::integer, coalesce(extract(month FROM max("L4_Month")), 0)::integer
  FROM "VW_Retailer_Sales_Validation_Master"
  WHERE "Dist_code" = $1 AND "Year" = $2::integer AND "RecordStatus"
  HAVING max("L1_Month") IS NOT NULL $$;

-- How many retailer sales lines a distributor has in a year.
DROP FUNCTION IF EXISTS USP_TotalRetailerSales(citext, citext);
CREATE FUNCTION USP_TotalRetailerSales(Dist_code citext, Year citext) RETURNS integer LANGUAGE sql AS $$
  SELECT count(*)::integer FROM "VW_Retailer_Sales" WHERE "Dis_code" = $1 AND extract(year FROM "Date") = $2::integer $$;

-- Per product, January..Month of Year: ProductId, NAV quantity, name, retailer quantity (read by
-- position through plain ADO).
DROP FUNCTION IF EXISTS USP_SelectRetailerNavsionTotal_SIO_New(citext, citext, integer, citext);
CREATE FUNCTION USP_SelectRetailerNavsionTotal_SIO_New(Dist_Code citext, Year citext, Month integer, Nav_Id citext)
    RETURNS TABLE("ProductId" numeric, "NavTotal" numeric, "ProductName" citext, "RetailerTotal" numeric) LANGUAGE sql AS $$
  WITH nav AS (SELECT prod_id::numeric AS id, sum("sd_Qty") AS qty FROM "VW_Dist_Sales_Detail"
               WHERE bp_id = $1 AND sd_year = $2::integer AND upper(sd_type) = 'NAV'
                 AND (strpos('JANFEBMARAPRMAYJUNJULAUGSEPOCTNOVDEC', upper(left(sd_month, 3))) + 2) / 3 BETWEEN 1 AND $3
               GROUP BY prod_id),
       ret AS (SELECT "ProductId" AS id, sum("Quntity")::numeric AS qty FROM "VW_Retailer_Sales"
               WHERE "Dis_code" = $1 AND "Date" >= make_date($2::integer, 1, 1) AND "Date" < make_date($2::integer, 1, 1) + $3 * interval '1 month'
               GROUP BY "ProductId")
  SELECT coalesce(nav.id, ret.id), coalesce(nav.qty, 0), p.prod_name, coalesce(ret.qty, 0)
  FROM nav FULL JOIN ret ON ret.id = nav.id LEFT JOIN "VW_Product" p ON p.prod_id = coalesce(nav.id, ret.id)
  ORDER BY 1 $$;

-- Before a validation up to Month: refused when retailers of the distributor bought more of a
-- product from January to Month than the distributor invoiced (NAV).
DROP FUNCTION IF EXISTS USP_AddSalesValidation_Retailer_NAV_TerritoryCode(citext, citext, citext, citext, citext, integer, citext);
CREATE FUNCTION USP_AddSalesValidation_Retailer_NAV_TerritoryCode(Dist_Code citext, Year citext, Month citext, Nav_Id citext,
    TerritoryCode citext, INOUT status integer, INOUT message citext) LANGUAGE plpgsql AS $$
DECLARE over citext;
BEGIN
  SELECT string_agg(coalesce(t."ProductName", t."ProductId"::text), ', ') INTO over
  FROM USP_SelectRetailerNavsionTotal_SIO_New($1, $2, extract(month FROM $3::date)::integer, $4) t WHERE t."RetailerTotal" > t."NavTotal";
  status := CASE WHEN over IS NULL THEN 1 ELSE 0 END;
  message := CASE WHEN over IS NULL THEN 'Success' ELSE 'Retailer sales exceed NAV for ' || over END;
END $$;

-- Validates (level 1) one month of a distributor's year in a territory.
DROP FUNCTION IF EXISTS USP_SalesValidationUpdateInsert(citext, citext, citext, citext, citext);
CREATE FUNCTION USP_SalesValidationUpdateInsert(Dist_Code citext, Verifier_L1 citext, Year citext, Month citext, TerritoryCode citext)
    RETURNS integer LANGUAGE plpgsql AS $$
DECLARE m timestamp := make_date($3::integer, $4::integer, 1);
BEGIN
  UPDATE "VW_Retailer_Sales_Validation_Master" v SET "L1_Month" = m, "Verifier_L1" = $2, "Verifier_L1_Date" = localtimestamp,
      "Date" = localtimestamp, "RecordStatus" = true, "ModifiedBy" = $2, "ModifiedOn" = localtimestamp
    WHERE v."Dist_code" = $1 AND v."Year" = $3::integer AND v."TerritoryCode" IS NOT DISTINCT FROM $5;
  IF NOT FOUND THEN
    INSERT INTO "VW_Retailer_Sales_Validation_Master" ("Dist_code", "TerritoryCode", "Year", "L1_Month", "Verifier_L1",
        "Verifier_L1_Date", "Date", "CreatedBy")
      VALUES ($1, $5, $3::integer, m, $2, localtimestamp, localtimestamp, $2);
  END IF;
  RETURN 1;
END $$;

-- Cancels the validation of Month and the months after it; how many headers changed.
DROP FUNCTION IF EXISTS USP_SIO_ValidationCancel_V4(citext, citext, citext, integer, citext);
CREATE FUNCTION USP_SIO_ValidationCancel_V4(ModifiedBy citext, Dis_code citext, "year" citext, Month integer, TerritoryCode citext)
    RETURNS integer LANGUAGE sql AS $$
  WITH changed AS (
    UPDATE "VW_Retailer_Sales_Validation_Master" v
      SET "L1_Month" = CASE WHEN $4 > 1 THEN make_date($3::integer, $4 - 1, 1) END, "ModifiedBy" = $1, "ModifiedOn" = localtimestamp
    WHERE v."Dist_code" = $2 AND v."Year" = $3::integer AND v."TerritoryCode" IS NOT DISTINCT FROM $5 AND v."RecordStatus"
      AND v."L1_Month" >= make_date($3::integer, $4, 1) RETURNING 1)
  SELECT count(*)::integer FROM changed $$;

-- Validation headers of a distributor's year in a territory.
DROP FUNCTION IF EXISTS USP_DisplayValidationDetails_ToSIO(citext, citext, citext);
CREATE FUNCTION USP_DisplayValidationDetails_ToSIO(Year citext, DisCode citext, TerritoryCode citext)
    RETURNS TABLE("Validation_ID" numeric, "L1_Month" timestamp, "L2_Reason" citext, "L2_Comment" citext, "L2_Month" timestamp,
      "L3_Reason" citext, "L3_Comment" citext, "L3_Month" timestamp, "L4_Reason" citext, "L4_Comment" citext, "L4_Month" timestamp,
      "Date" timestamp, "RecordStatus" boolean, "CreatedBy" citext, "CreatedOn" timestamp, "Mode" citext, "ModifiedBy" citext,
      "ModifiedOn" timestamp, "TerritoryCode" citext, "Verifier_L1_Date" timestamp, "Verifier_L2_Date" timestamp,
      "Verifier_L3_Date" timestamp, "Verifier_L4_Date" timestamp, "Verifier_L1" citext, "Verifier_L2" citext,
      "Verifier_L3" citext, "Verifier_L4" citext) LANGUAGE sql AS $$
  SELECT "Validation_ID", "L1_Month", "L2_Reason", "L2_Comment", "L2_Month", "L3_Reason", "L3_Comment", "L3_Month", "L4_Reason",
         "L4_Comment", "L4_Month", "Date", "RecordStatus", "CreatedBy", "CreatedOn", "Mode", "ModifiedBy", "ModifiedOn",
         "TerritoryCode", "Verifier_L1_Date", "Verifier_L2_Date", "Verifier_L3_Date", "Verifier_L4_Date", "Verifier_L1",
         "Verifier_L2", "Verifier_L3", "Verifier_L4"
  FROM "VW_Retailer_Sales_Validation_Master"
  WHERE "Dist_code" = $2 AND "Year" = $1::integer AND "TerritoryCode" = $3 AND "RecordStatus" AND "L1_Month" IS NOT NULL
  ORDER BY "Validation_ID" $$;

-- The same headers as the app shows them: months as MMM-yyyy, SIODate = the level-1 month number.
DROP FUNCTION IF EXISTS USP_DisplayVerificationDetails_ForSIO_New_App(citext, citext, citext);
CREATE FUNCTION USP_DisplayVerificationDetails_ForSIO_New_App(Year citext, DisCode citext, TerritoryCode citext)
    RETURNS TABLE("L1_Month" citext, "Dist_Rejection_Reason" citext, "Dist_Rejection_Comment" citext, "L2_Month" citext,
      "ASM_Rejection_Reason" citext, "ASM_Rejection_Comment" citext, "L3_Month" citext, "SD_Rejection_Reason" citext,
      "SD_Rejection_Comment" citext, "L4_Month" citext, "SIODate" integer) LANGUAGE sql AS $$
  SELECT upper(to_char("L1_Month", 'Mon-YYYY'))::citext, "L2_Reason", "L2_Comment", upper(to_char("L2_Month", 'Mon-YYYY'))::citext,
         "L3_Reason", "L3_Comment", upper(to_char("L3_Month", 'Mon-YYYY'))::citext, "L4_Reason", "L4_Comment",
         upper(to_char("L4_Month", 'Mon-YYYY'))::citext, extract(month FROM "L1_Month")::integer
  FROM "VW_Retailer_Sales_Validation_Master"
  WHERE "Dist_code" = $2 AND "Year" = $1::integer AND "TerritoryCode" = $3 AND "RecordStatus" AND "L1_Month" IS NOT NULL
  ORDER BY "Validation_ID" $$;

-- Territories in which the user looks after the distributor.
DROP FUNCTION IF EXISTS USP_GETDISTRIBUTORDETAILS(citext, citext);
CREATE FUNCTION USP_GETDISTRIBUTORDETAILS(UserID citext, Dis_Code citext) RETURNS TABLE("TerritoryCode" citext) LANGUAGE sql AS $$
  SELECT d."TerritoryCode" FROM "VW_Dist_Mapping_New_Dist" d WHERE d."User_ID"::text = $1::text AND d.bp_id = $2 ORDER BY 1 $$;
