-- Competitor sales, complaints, interactions, greetings, distributors, quantity calculator.
-- Products (VW_Product), complaints, interactions, points and the gift catalogue are master data
-- the call centre / back office keeps; tests insert them.

-- Competitor sales: one row per brand a retailer sells; Brand_Id is a VW_Product.prod_id.
DROP TABLE IF EXISTS "VW_CompetitorSales";
DROP SEQUENCE IF EXISTS "CompetitorSales_AutoID";
CREATE SEQUENCE "CompetitorSales_AutoID";
CREATE TABLE "VW_CompetitorSales" (
    "AutoID" numeric(18,0) PRIMARY KEY DEFAULT nextval('"CompetitorSales_AutoID"'),
    "RetailerId" citext, "CID" citext, "Brand_Id" citext, "Brand_Rev" double precision,
    "Context" citext, "Channel" citext, "CreatedBy" citext, "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp,
    "ModifiedBy" citext, "ModifiedOn" timestamp
);

CREATE OR REPLACE FUNCTION USP_InsertCompetitorSales(RetailerId citext, CID citext, Brand_Id citext, Brand_Rev double precision,
    Context citext, Channel citext, CreatedBy citext, INOUT AutoID integer, OUT rows_affected integer) LANGUAGE sql AS $$
  INSERT INTO "VW_CompetitorSales" ("RetailerId", "CID", "Brand_Id", "Brand_Rev", "Context", "Channel", "CreatedBy")
  VALUES ($1, $2, $3, $4, $5, $6, $7) RETURNING "AutoID"::integer, 1 $$;

-- ReturnID: the row updated (0 when there is none).
CREATE OR REPLACE FUNCTION USP_UpdateCompetitorSales(AutoID numeric, Brand_Rev double precision, ModifiedBy citext,
    INOUT ReturnID integer, OUT rows_affected integer) LANGUAGE sql AS $$
  WITH changed AS (UPDATE "VW_CompetitorSales" SET "Brand_Rev" = $2, "ModifiedBy" = $3, "ModifiedOn" = localtimestamp
                   WHERE "AutoID" = $1 RETURNING "AutoID")
  SELECT coalesce(max("AutoID"), 0)::integer, count(*)::integer FROM changed $$;

CREATE OR REPLACE FUNCTION USP_GetCompetitorSalesDetails(RetailerID citext, Context citext)
  RETURNS TABLE("AutoID" numeric, "RetailerId" citext, "CID" citext, "Brand_Id" citext, "Brand_Rev" double precision,
    "Context" citext, "Channel" citext, "CreatedBy" citext, "CreatedOn" timestamp, prod_id integer, prod_name citext,
    "Prod_company" citext, "UOM" citext, prod_status boolean) LANGUAGE sql AS $$
  SELECT c."AutoID", c."RetailerId", c."CID", c."Brand_Id", c."Brand_Rev", c."Context", c."Channel", c."CreatedBy", c."CreatedOn",
         p.prod_id, p.prod_name, p."Prod_company", p."UOM", p.prod_status
  FROM "VW_CompetitorSales" c JOIN "VW_Product" p ON p.prod_id::text = c."Brand_Id"::text
  WHERE c."RetailerId" = $1 AND c."Context" = $2
  ORDER BY c."AutoID" $$;

-- Greetings: birthdays (Retailer_DoB) and wedding anniversaries of the retailers a user looks
-- after, dated in the current year.
DO $$ BEGIN
  IF (SELECT relkind FROM pg_class WHERE relname = 'VW_Greetings' AND relnamespace = 'public'::regnamespace) = 'r'
  THEN DROP TABLE "VW_Greetings"; END IF; END $$;
CREATE OR REPLACE FUNCTION greeting_date(d date) RETURNS date LANGUAGE sql STABLE AS $$
  SELECT (d + make_interval(years => extract(year FROM current_date)::integer - extract(year FROM d)::integer))::date $$;
CREATE OR REPLACE VIEW "VW_Greetings" AS
  SELECT u."User_Id" AS "User_id", r."Retailer_id" AS "bp_id", greeting_date(e.d) AS "gr_date", e.ev::citext AS "gr_event",
         ('Dear ' || coalesce(r."First_Name", r."Firm_Name", '') || ', ' || e.msg)::citext AS "gr_default_msg",
         trim(coalesce(r."First_Name", '') || ' ' || coalesce(r."Last_Name", ''))::citext AS "RetailerName",
         r."Firm_Name" AS "FirmName", trim(concat_ws(' ', r."Shop_Address1", r."Shop_Address2"))::citext AS "Address",
         r."Primary_Mobile" AS "MobileNumber"
  FROM "Retailer_Master" r JOIN "VW_BP_User" u ON u."bp_id" = r."Retailer_id"
  CROSS JOIN LATERAL (VALUES (r."Retailer_DoB"::date, 'Birthday', 'wishing you a very happy birthday.'),
                             (r."Wed_aniversary"::date, 'Anniversary', 'wishing you a very happy wedding anniversary.')) e(d, ev, msg)
  WHERE e.d IS NOT NULL;

-- Distributors: a distributor serves the territories of "VW_Dist_Mapping_New_Dist" (master data,
-- with its field users); the latest sales validation there gives verified_till and Validation_ID.
DROP FUNCTION IF EXISTS spGetDistributorList_SIO_New, spGetDistributorListNew, distributors_in;
DROP TYPE IF EXISTS distributor_row;
CREATE TYPE distributor_row AS (bp_id citext, bp_owner_name citext, bp_name citext, bp_name_type citext, bp_add1 citext,
    bp_add2 citext, bp_state citext, bp_rmn citext, bp_phone2 citext, bp_pareto_flag citext, bp_lati citext, bp_long citext,
    bp_status boolean, bp_owner_dob timestamp, "bp_Super_Distributor" citext, bp_pest_lic citext, "TerritoryCode" citext,
    "Validation_ID" numeric, verified_till citext);

-- The distributors of the given territories whose id, name, owner or mobile contain filter (null: all).
CREATE FUNCTION distributors_in(territories citext[], filter citext) RETURNS SETOF distributor_row LANGUAGE sql STABLE AS $$
  SELECT d.bp_id, d.bp_owner_name, d.bp_name, d.bp_name_type, d.bp_add1, d.bp_add2, d.bp_state, d.bp_rmn, d.bp_phone2,
         d.bp_pareto_flag, d.bp_lati, d.bp_long, d.bp_status, d.bp_owner_dob, d."bp_Super_Distributor", d.bp_pest_lic,
         t."TerritoryCode", coalesce(v."Validation_ID", 0), v.verified_till
  FROM (SELECT DISTINCT m.bp_id, m."TerritoryCode" FROM "VW_Dist_Mapping_New_Dist" m WHERE m."TerritoryCode" = ANY ($1)) t
  JOIN "VW_BP_DIST" d ON d.bp_id = t.bp_id
  LEFT JOIN LATERAL (SELECT f."Validation_ID", f.verified_till FROM "VW_Dist_Mapping_New_For_Details" f
                     WHERE f.bp_id = t.bp_id AND f.tcode = t."TerritoryCode" ORDER BY f."YEA" DESC, f."Validation_ID" DESC LIMIT 1) v ON true
  WHERE $2 IS NULL OR concat_ws(' ', d.bp_id, d.bp_name, d.bp_owner_name, d.bp_rmn) ILIKE '%' || $2 || '%'
  ORDER BY d.bp_name, t."TerritoryCode" $$;

-- TerritoryCode: the user's territories as one comma-separated list ("T1,T2,").
CREATE FUNCTION spGetDistributorListNew(TerritoryCode citext, SearchFilter citext) RETURNS SETOF distributor_row LANGUAGE sql AS $$
  SELECT * FROM distributors_in(string_to_array(trim(BOTH ',' FROM $1), ',')::citext[], nullif($2, '')) $$;

CREATE FUNCTION spGetDistributorList_SIO_New(TerritoryCode citext) RETURNS SETOF distributor_row LANGUAGE sql AS $$
  SELECT * FROM spGetDistributorListNew($1, NULL) $$;

-- Active distributors covering a pincode (through its sub-territories).
DROP FUNCTION IF EXISTS USP_GetDistributorList;
CREATE FUNCTION USP_GetDistributorList(Pincode citext) RETURNS TABLE(dis_code citext, dis_name citext) LANGUAGE sql AS $$
  SELECT DISTINCT d.bp_id, d.bp_name FROM "Pincode_SubTerritory" p
  JOIN "Distributor_SubTerritory" s ON s."SubTerritoryCode" = p."SubTerritoryCode" JOIN "VW_BP_DIST" d ON d.bp_id = s.bp_id
  WHERE p."Pincode" = $1 AND d.bp_status ORDER BY 2, 1 $$;
