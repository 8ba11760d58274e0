-- Redeem points (PAYBACK / Zillion transfer), AcreNext farmer sales, and the app's device
-- headers (Clp_Cust_HeaderRequst, checked by Utility.AuthenticateUserLogin for any operation).
SET client_min_messages = warning;

-- ---- Device headers: one row per signed-in app device; any row matching all four headers is valid ----
DROP TABLE IF EXISTS "Clp_Cust_Header" CASCADE;
CREATE TABLE "Clp_Cust_Header" (
    "ID" serial PRIMARY KEY,
    "Cust_Id" citext NOT NULL, "MobileNo" bigint, "DeviceId" citext, "DeviceToken" citext,
    "CreateDate" timestamp NOT NULL DEFAULT localtimestamp, "ModifiedDate" timestamp,
    "DeviceType" citext, "AuthToken" citext
);

CREATE OR REPLACE FUNCTION Clp_Cust_HeaderRequst(CustId citext, MobileNo citext, DeviceId citext, AuthenticationToken citext)
    RETURNS SETOF "Clp_Cust_Header" LANGUAGE sql AS $$
  SELECT * FROM "Clp_Cust_Header" h
  WHERE h."Cust_Id" = $1 AND h."MobileNo"::text = $2 AND h."DeviceId" = $3 AND h."AuthToken" = $4 $$;

-- ---- Lanvolix (ROOTS) points: a ledger per retailer and super distributor (SD) ----
-- Points > 0 credit the retailer (earned points: master data here), < 0 are deductions for a transfer
-- (Transaction_Type as sent, e.g. "Earn", under the transfer's Earn_ReferenceID), and reverts put
-- a deduction back (Transaction_Type "Revert"). The balance of a retailer is the sum of its rows.
DROP TABLE IF EXISTS "Lanvolix_Points_Ledger" CASCADE;
CREATE TABLE "Lanvolix_Points_Ledger" (
    "RecordID" serial PRIMARY KEY,
    "Retailer_ID" citext NOT NULL, "SD" citext NOT NULL, "Points" integer NOT NULL,
    "Transaction_Type" citext NOT NULL, "PartnerID" integer, "Earn_ReferenceID" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp
);

-- Per partner and program (PAYBACK or ZILLION): the channel and classification of its earn requests.
-- The merchant/terminal ids and keys are the super distributor's (VW_Super_Distributor).
DROP TABLE IF EXISTS "PB_Partner" CASCADE;
CREATE TABLE "PB_Partner" (
    "PartnerID" integer NOT NULL, "Program" citext NOT NULL,
    "TxnChannel" citext, "TxnClassificationCode" citext,
    PRIMARY KEY ("PartnerID", "Program")
);

-- Transfer log: one Earn row per earn PAYBACK accepted, one Reverse row per earn taken back.
DROP TABLE IF EXISTS "PB_PointsTransferDetails" CASCADE;
CREATE TABLE "PB_PointsTransferDetails" (
    "RecordID" serial PRIMARY KEY,
    "Retailer_ID" citext, "CardNo" citext, "Points" integer, "Request_Type" citext NOT NULL,
    "PartnerUId" citext NOT NULL, "Mode" citext, "PartnerID" integer, "SD" citext, "LMID" citext, "LTID" citext,
    "ReferencID" citext, "Return_ReferenceID" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp,
    UNIQUE ("PartnerUId", "Request_Type")
);

-- Available points of a known retailer (0 when none); no row for a retailer not in the master.
CREATE OR REPLACE FUNCTION USP_SelectLanvolixAvailablePoints(Retailer_ID citext) RETURNS SETOF integer LANGUAGE sql AS $$
  SELECT coalesce((SELECT sum(l."Points") FROM "Lanvolix_Points_Ledger" l WHERE l."Retailer_ID" = $1), 0)::integer
  FROM "VW_Retailer" r WHERE r."Retailer_id" = $1 LIMIT 1 $$;

-- The retailer's PAYBACK card number (its ROOTS card first); "" or no row = no card.
CREATE OR REPLACE FUNCTION USP_GetRetailerDetailerForPointsTransfer(Retailer_id citext) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT c."CardNo" FROM "VW_Retailer_CardPoints" c WHERE c."RetailerID" = $1
  ORDER BY c."TableName" IN ('CP', 'SEED'), c."CardNo" LIMIT 1 $$;

-- Deducts Points from the retailer's SD buckets (oldest SD first) under Earn_ReferenceID and returns
-- one row per bucket used, with that SD's PAYBACK merchant ids and keys and the program's channel.
-- All or nothing: no rows (and no deduction) when the balance is short.
DROP TYPE IF EXISTS "Lanvolix_Deduction" CASCADE;
CREATE TYPE "Lanvolix_Deduction" AS ("Retailer_ID" citext, "SD" citext, "LMID" citext, "LTID" citext, "PrivateKey" citext,
    "PartnerAuthKey" citext, "PointsDeducted" integer, "TxnChannel" citext, "TxnClassificationCode" citext, "CardNo" citext);

CREATE FUNCTION lanvolix_deduct(retailer citext, pts integer, partner integer, txn_type citext, ref citext, program citext)
    RETURNS SETOF "Lanvolix_Deduction" LANGUAGE plpgsql AS $$
DECLARE b record; r "Lanvolix_Deduction"; left_ integer := pts;
BEGIN
  IF pts IS NULL OR pts <= 0 OR (SELECT coalesce(sum(l."Points"), 0) FROM "Lanvolix_Points_Ledger" l WHERE l."Retailer_ID" = retailer) < pts THEN
    RETURN;
  END IF;
  FOR b IN SELECT l."SD" AS sd, sum(l."Points")::integer AS bal FROM "Lanvolix_Points_Ledger" l
           WHERE l."Retailer_ID" = retailer GROUP BY l."SD" HAVING sum(l."Points") > 0 ORDER BY min(l."RecordID") LOOP
    EXIT WHEN left_ = 0;
    SELECT retailer, b.sd, s."LMID", s."LTID", s."PrivateKey", s."PartnerAuthKey", least(b.bal, left_), p."TxnChannel",
           p."TxnClassificationCode", USP_GetRetailerDetailerForPointsTransfer(retailer)
      INTO r FROM (SELECT 1) one
      LEFT JOIN "VW_Super_Distributor" s ON s."sd_id" = b.sd
      LEFT JOIN "PB_Partner" p ON p."PartnerID" = partner AND p."Program" = program;
    INSERT INTO "Lanvolix_Points_Ledger" ("Retailer_ID", "SD", "Points", "Transaction_Type", "PartnerID", "Earn_ReferenceID")
    VALUES (retailer, b.sd, -r."PointsDeducted", txn_type, partner, ref);
    left_ := left_ - r."PointsDeducted";
    RETURN NEXT r;
  END LOOP;
END $$;

CREATE FUNCTION USP_LanvolixPointsDeduction(Retailer_ID citext, Points integer, PartnerID integer, Transaction_Type citext, Earn_ReferenceID citext)
    RETURNS SETOF "Lanvolix_Deduction" LANGUAGE sql AS $$ SELECT * FROM lanvolix_deduct($1, $2, $3, $4, $5, 'PAYBACK') $$;

CREATE FUNCTION USP_LanvolixPointsDeductionForZillion(Retailer_ID citext, Points integer, PartnerID integer, Transaction_type citext, Earn_ReferenceID citext)
    RETURNS SETOF "Lanvolix_Deduction" LANGUAGE sql AS $$ SELECT * FROM lanvolix_deduct($1, $2, $3, $4, $5, 'ZILLION') $$;

-- Puts back what is still deducted under Earn_ReferenceID for the partner: for one SD, or for all
-- when SD is empty (a failure before the deduction rows were read). A second revert finds nothing.
CREATE OR REPLACE FUNCTION USP_RevertRetailerPoints(Retailer_ID citext, SD citext, PartnerID integer, Earn_ReferenceID citext)
    RETURNS integer LANGUAGE sql AS $$
  WITH put_back AS (
    INSERT INTO "Lanvolix_Points_Ledger" ("Retailer_ID", "SD", "Points", "Transaction_Type", "PartnerID", "Earn_ReferenceID")
    SELECT $1, l."SD", -sum(l."Points"), 'Revert', $3, $4 FROM "Lanvolix_Points_Ledger" l
    WHERE l."Retailer_ID" = $1 AND l."Earn_ReferenceID" = $4 AND l."PartnerID" = $3 AND (coalesce($2, '') = '' OR l."SD" = $2)
    GROUP BY l."SD" HAVING sum(l."Points") < 0
    RETURNING 1)
  SELECT count(*)::integer FROM put_back $$;

-- Logs an Earn or Reverse; Status 1 when logged, 0 when this PartnerUId already has a row of that type.
CREATE OR REPLACE FUNCTION USP_Insert_PB_PointsTransferDetails(Retailer_ID citext, CardNo citext, Points integer, Request_Type citext,
    PartnerUId citext, Mode citext, PartnerID integer, SD citext, LMID citext, LTID citext, ReferencID citext, Return_ReferenceID citext,
    INOUT Status integer, OUT rows_affected integer) LANGUAGE sql AS $$
  WITH logged AS (
    INSERT INTO "PB_PointsTransferDetails" ("Retailer_ID", "CardNo", "Points", "Request_Type", "PartnerUId", "Mode", "PartnerID", "SD",
        "LMID", "LTID", "ReferencID", "Return_ReferenceID")
    VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12)
    ON CONFLICT ("PartnerUId", "Request_Type") DO NOTHING RETURNING 1)
  SELECT count(*)::integer, count(*)::integer FROM logged $$;

-- Every earn and reverse request sent to PAYBACK with its reply (PBAPIConsumption's record).
DROP TABLE IF EXISTS "PB_EarnTransaction_Log" CASCADE;
CREATE TABLE "PB_EarnTransaction_Log" (
    "RecordID" serial PRIMARY KEY,
    "Retailer_ID" citext, "CardNo" citext, "Request_type" citext, "Request_XML" citext, "Response_XML" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp
);
CREATE OR REPLACE FUNCTION USP_PB_EarnTransaction_ReverseEarnTransaction_Request_Response(Retailer_ID citext, CardNo citext,
    Request_type citext, Request_XML citext, Response_XML citext) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "PB_EarnTransaction_Log" ("Retailer_ID", "CardNo", "Request_type", "Request_XML", "Response_XML") VALUES ($1, $2, $3, $4, $5);
  SELECT 1 $$;

-- ---- AcreNext (Pioneer farmer sales) ----
-- Products sold through AcreNext, and the retailers it is enabled for per segment (master data).
DROP TABLE IF EXISTS "AcreNext_Product" CASCADE;
CREATE TABLE "AcreNext_Product" ("ProductID" citext PRIMARY KEY, "ProductName" citext NOT NULL);
DROP TABLE IF EXISTS "AcreNext_Retailer" CASCADE;
CREATE TABLE "AcreNext_Retailer" ("SegmentID" integer NOT NULL, "RetailerID" citext NOT NULL, "URL" citext, PRIMARY KEY ("SegmentID", "RetailerID"));

CREATE OR REPLACE FUNCTION sp_getAcreNext_Product() RETURNS TABLE ("ProductID" citext, "ProductName" citext) LANGUAGE sql AS $$
  SELECT p."ProductID", p."ProductName" FROM "AcreNext_Product" p ORDER BY p."ProductName" $$;

-- Status of a known retailer: enabled for the segment or not; no row for an unknown retailer.
CREATE OR REPLACE FUNCTION USP_GetRetailerAcreNextEnableStatus(SegmentID integer, RetailerID citext)
    RETURNS TABLE ("Status" boolean, "URL" citext) LANGUAGE sql AS $$
  SELECT a."RetailerID" IS NOT NULL, a."URL" FROM "VW_Retailer" r
  LEFT JOIN "AcreNext_Retailer" a ON a."SegmentID" = $1 AND a."RetailerID" = r."Retailer_id"
  WHERE r."Retailer_id" = $2 LIMIT 1 $$;

-- Requests sent to the farmer API, and the transactions with its answer (status "1" = saved there).
DROP TABLE IF EXISTS "AcreNext_Sales_Request" CASCADE;
CREATE TABLE "AcreNext_Sales_Request" (
    "RecordID" serial PRIMARY KEY,
    "FarmerMobile" citext, "RetailerCode" citext, "Product" citext, "TransactionType" citext, "Quantity" integer,
    "TransactionId" citext, "TransactionDataTime" timestamp, "PurchasePrice" integer, "TentativeSowingDate" timestamp,
    "JsonData" citext, "RetailerName" citext, "RetailerMobile" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp
);
DROP TABLE IF EXISTS "AcreNext_Sales" CASCADE;
CREATE TABLE "AcreNext_Sales" (
    "RecordID" serial PRIMARY KEY,
    "RetailerCode" citext, "Product" citext, "Quantity" integer, "PurchasePrice" integer, "TransactionType" citext,
    "TransactionDataTime" timestamp, "TentativeSowingDate" timestamp, "Latitude" citext, "Longitude" citext,
    "DbUniqueId" citext, "FarmerMobile" citext, "TransactionId" citext, "Status" citext, "ConditionFailed" citext,
    "Message" citext, "RetailerName" citext, "RetailerMobile" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp
);
DROP SEQUENCE IF EXISTS "AcreNext_TransactionNo";
CREATE SEQUENCE "AcreNext_TransactionNo";

-- salesStatus 1 = go ahead (a sale, or a return within the farmer's net saved quantity of the product),
-- 2 = return more than that, 0 = a return with nothing sold; transactionId = a new id when 1.
CREATE OR REPLACE FUNCTION sp_AcreNextSales_statu(farmerMobile citext, product citext, transactionType citext, quantity integer,
    INOUT salesStatus integer, INOUT transactionId citext, OUT rows_affected integer) LANGUAGE plpgsql AS $$
DECLARE net integer;
BEGIN
  SELECT coalesce(sum(CASE WHEN s."TransactionType" ILIKE '%return%' THEN -s."Quantity" ELSE s."Quantity" END), 0) INTO net
  FROM "AcreNext_Sales" s WHERE s."FarmerMobile" = $1 AND s."Product" = $2 AND s."Status" = '1';
  salesStatus := CASE WHEN $3 NOT ILIKE '%return%' THEN 1 WHEN net <= 0 THEN 0 WHEN $4 > net THEN 2 ELSE 1 END;
  transactionId := CASE WHEN salesStatus = 1 THEN 'ACN' || lpad(nextval('"AcreNext_TransactionNo"')::text, 8, '0') END;
  rows_affected := 0;
END $$;

CREATE OR REPLACE FUNCTION sp_InsertAcreNextSales_Request(farmerMobile citext, retailerCode citext, product citext, transactionType citext,
    quantity integer, transactionId citext, transactionDataTime timestamp, purchasePrice integer, tentativeSowingDate timestamp,
    JsonData citext, retailerName citext, retailerMobile citext) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "AcreNext_Sales_Request" ("FarmerMobile", "RetailerCode", "Product", "TransactionType", "Quantity", "TransactionId",
      "TransactionDataTime", "PurchasePrice", "TentativeSowingDate", "JsonData", "RetailerName", "RetailerMobile")
  VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12);
  SELECT 1 $$;

CREATE OR REPLACE FUNCTION sp_InsertAcreNextSales(retailerCode citext, product citext, quantity integer, purchasePrice integer,
    transactionType citext, transactionDataTime timestamp, tentativeSowingDate timestamp, latitude citext, longitude citext,
    dbUniqueId citext, farmerMobile citext, transactionId citext, status citext, conditionFailed citext, message citext,
    retailerName citext, retailerMobile citext) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "AcreNext_Sales" ("RetailerCode", "Product", "Quantity", "PurchasePrice", "TransactionType", "TransactionDataTime",
      "TentativeSowingDate", "Latitude", "Longitude", "DbUniqueId", "FarmerMobile", "TransactionId", "Status", "ConditionFailed",
      "Message", "RetailerName", "RetailerMobile")
  VALUES ($1, $2, $3, $4, $5, $6, $7, $8, $9, $10, $11, $12, $13, $14, $15, $16, $17);
  SELECT 1 $$;

-- Farmers the farmer API returned, by mobile number (the latest answer wins); returns the row id.
DROP TABLE IF EXISTS "Farmer_Master" CASCADE;
CREATE TABLE "Farmer_Master" (
    "RecordID" serial PRIMARY KEY,
    "FarmerId" citext, "FarmerName" citext, "FarmerMobile" citext NOT NULL UNIQUE, "PhoneNumber2" citext,
    "TehsilName" citext, "VillageName" citext, "IsNewFarmer" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp, "ModifiedOn" timestamp
);

CREATE OR REPLACE FUNCTION sp_InsertFarmer_Master(farmerId citext, farmerName citext, farmerMobile citext, phoneNumber2 citext,
    tehsilName citext, villageName citext, isNewFarmer citext) RETURNS SETOF integer LANGUAGE sql AS $$
  INSERT INTO "Farmer_Master" ("FarmerId", "FarmerName", "FarmerMobile", "PhoneNumber2", "TehsilName", "VillageName", "IsNewFarmer")
  VALUES ($1, $2, $3, $4, $5, $6, $7)
  ON CONFLICT ("FarmerMobile") DO UPDATE SET "FarmerId" = $1, "FarmerName" = $2, "PhoneNumber2" = $4, "TehsilName" = $5,
      "VillageName" = $6, "IsNewFarmer" = $7, "ModifiedOn" = localtimestamp
  RETURNING "RecordID" $$;
