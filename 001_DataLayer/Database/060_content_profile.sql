-- App content (splash images, marketing tools, documents), partner SDK look-up of a CP worker,
-- profile settings, the visits dashboard. The other dashboard, pending-task and notification sets read
-- the plain tables of 010 (VW_ETQR_Dashboard, VW_User_Dashboard, VW_Dist_Sales_Detail, VW_Product,
-- VW_Pending_tasks, VW_Pending_tasks_Retailer_Master, WV_Notifications): master data, no writer here.

-- Visits of a user today / this week / this month, planned (by plan date) and actual (by actual
-- date), per contributor type of the retailer visited (VW_Visits: 070; Retailer_Master: 030).
DROP TABLE "VW_Visits_Dashboard";
CREATE OR REPLACE VIEW "VW_Visits_Dashboard" AS
  SELECT v."user_id"::bigint AS "User_Id", r."Contributor_Type" AS "bp_pareto_flag", p."Type", k."VisitType",
         count(*)::integer AS "FinalCount"
  FROM "VW_Visits" v JOIN "Retailer_Master" r ON r."Retailer_id" = v."bp_id"
  CROSS JOIN (VALUES ('Daily', 'day'), ('Weekly', 'week'), ('Monthly', 'month')) p("Type", unit)
  CROSS JOIN (VALUES ('Planned'), ('Actual')) k("VisitType")
  WHERE date_trunc(p.unit, CASE k."VisitType" WHEN 'Actual' THEN v."visit_actual_dt" ELSE v."visit_plan_dt" END)
        = date_trunc(p.unit, localtimestamp)
  GROUP BY 1, 2, 3, 4;

-- Splash images shown by the app: the active ones.
DROP FUNCTION IF EXISTS USP_GetSplashImages();
CREATE FUNCTION USP_GetSplashImages() RETURNS TABLE("Name" citext, "ImageUrl" citext, "CreatedOn" text, "IsActive" text)
    LANGUAGE sql AS $$
  SELECT "Name", "ImageUrl", to_char("CreatedOn", 'YYYY-MM-DD HH24:MI:SS'), "IsActive"::text
  FROM "VW_SplashImages" WHERE "IsActive" ORDER BY "CreatedOn" DESC, "Id" $$;

-- Marketing documents: a row may be for one geography (GeographyType/GeographyCode, e.g. STATE/KA)
-- and, for scheme documents, a line of business (LOB: CP or SEED). Listed while active and within
-- StartDate..EndDate (either may be open).
ALTER TABLE "VW_MarketingTools" ADD COLUMN IF NOT EXISTS "GeographyType" citext,
  ADD COLUMN IF NOT EXISTS "GeographyCode" citext, ADD COLUMN IF NOT EXISTS "LOB" citext;
CREATE OR REPLACE VIEW "MarketingToolsCurrent" AS
  SELECT "DocumentName", "DocumentUrl", to_char("CreatedOn", 'YYYY-MM-DD HH24:MI:SS') AS "CreatedOn", "DocumentSize",
         "LOB", "GeographyType", "GeographyCode", "Id"
  FROM "VW_MarketingTools"
  WHERE "IsActive" AND coalesce("StartDate", localtimestamp) <= localtimestamp
    AND coalesce("EndDate", localtimestamp) >= current_date;

DROP FUNCTION IF EXISTS USP_GetMarketingTools();
CREATE FUNCTION USP_GetMarketingTools() RETURNS TABLE("DocumentName" citext, "DocumentUrl" citext, "CreatedOn" text, "DocumentSize" citext)
    LANGUAGE sql AS $$
  SELECT "DocumentName", "DocumentUrl", "CreatedOn", "DocumentSize" FROM "MarketingToolsCurrent"
  WHERE "LOB" IS NULL ORDER BY "Id" $$;

DROP FUNCTION IF EXISTS USP_GetMarketingTools_StateWise(citext, citext);
CREATE FUNCTION USP_GetMarketingTools_StateWise(Type citext, ID citext)
    RETURNS TABLE("DocumentName" citext, "DocumentUrl" citext, "CreatedOn" text, "DocumentSize" citext) LANGUAGE sql AS $$
  SELECT "DocumentName", "DocumentUrl", "CreatedOn", "DocumentSize" FROM "MarketingToolsCurrent"
  WHERE "LOB" IS NULL AND "GeographyType" = $1 AND "GeographyCode" = $2 ORDER BY "Id" $$;

DROP FUNCTION IF EXISTS USP_GetMarketingTools_Scheme(citext, citext);
CREATE FUNCTION USP_GetMarketingTools_Scheme(Type citext, ID citext)
    RETURNS TABLE("DocumentName" citext, "DocumentUrl" citext, "CreatedOn" text, "DocumentSize" citext, "LOB" citext) LANGUAGE sql AS $$
  SELECT "DocumentName", "DocumentUrl", "CreatedOn", "DocumentSize", "LOB" FROM "MarketingToolsCurrent"
  WHERE "LOB" IS NOT NULL AND "GeographyType" = $1 AND "GeographyCode" = $2 ORDER BY "Id" $$;

-- The document (e.g. terms, a form) of a type; the caller expects at most one.
DROP FUNCTION IF EXISTS USP_getDocumentDetails(citext);
CREATE FUNCTION USP_getDocumentDetails(Type citext) RETURNS TABLE("URL" citext) LANGUAGE sql AS $$
  SELECT "URL" FROM "VW_DocumentDetails" WHERE "Type" = $1 $$;

-- Partner SDK look-up of a CP worker (a user of VW_Login_Master). ParamType says what ParamValue is:
-- 1 employee code, 2 mobile number, 3 e-mail id; any other type finds nobody.
DROP FUNCTION IF EXISTS cpworker_find(integer, citext);
CREATE FUNCTION cpworker_find(ParamType integer, ParamValue citext) RETURNS SETOF bigint LANGUAGE sql AS $$
  SELECT "user_id" FROM "VW_Login_Master"
  WHERE CASE $1 WHEN 1 THEN "emp_code" = $2 WHEN 2 THEN "emp_mobile_no" = $2 WHEN 3 THEN "emp_emailid" = $2 ELSE false END $$;

DROP FUNCTION IF EXISTS USP_CPWorkerDetails(integer, citext);
CREATE FUNCTION USP_CPWorkerDetails(ParamType integer, ParamValue citext) RETURNS TABLE("UserId" bigint, "EmployeeCode" citext,
    "Name" citext, "Email" citext, "Mobile" citext, "RoleCode" citext, "Password" citext) LANGUAGE sql AS $$
  SELECT "user_id", "emp_code", "emp_name", "emp_emailid", "emp_mobile_no", "emp_level", "emp_password"
  FROM "VW_Login_Master" WHERE "user_id" IN (SELECT cpworker_find($1, $2)) ORDER BY "user_id" $$;

-- Geographies a CP worker covers: those he heads (GeographyHeadCode = user_id, as
-- USP_GetGeograpgyDetails_FromView reads them; "Geography": 030).
DROP FUNCTION IF EXISTS USP_CPWorkerGeographyDetails(integer, citext);
CREATE FUNCTION USP_CPWorkerGeographyDetails(ParamType integer, ParamValue citext)
    RETURNS TABLE("GeographyCode" citext, "GeographyName" citext, "GeographyType" citext) LANGUAGE sql AS $$
  SELECT g."GeographyCode", g."GeographyName", g."GeographyType"
  FROM "Geography" g WHERE g."GeographyHeadCode" IN (SELECT cpworker_find($1, $2)::text)
  ORDER BY g."BatchOrder", g."GeographyType", g."GeographyCode" $$;

-- A user's app settings: one row per user, replaced on every save (VW_RC_App_Settings reads it).
DROP FUNCTION IF EXISTS USP_InsertProfileSet(integer, integer, citext, citext, citext, citext);
CREATE FUNCTION USP_InsertProfileSet(User_Id integer, Setting_Id integer, Setting_Name citext,
    Setting_Value_1 citext, Setting_Value_2 citext, Setting_Value_3 citext) RETURNS integer LANGUAGE sql AS $$
  DELETE FROM "VW_RC_App_Settings" WHERE "user_id" = $1;
  INSERT INTO "VW_RC_App_Settings" ("user_id", "st_id", "st_Name", "st_Value_1", "st_Value_2", "st_Value_3")
  VALUES ($1, $2, $3, $4, $5, $6);
  SELECT 1 $$;
