-- 3-D and display contests, quiz, farmer data and CEP dashboard, CP business charts.
-- Builds on the retailer core (030: Retailer_Master, BP_Program, VW_BP_RET_THREE_D_CONTEST/_DISPLAY_CONTEST)
-- and the AcreNext sales of 050 (AcreNext_Sales, AcreNext_Product).
SET client_min_messages = warning;

-- ---- 3-D contest ----
-- Masters (rows inserted by whoever runs a contest): rounds "VW_ThreeD_ContestRoundMaster" and
-- questions "VW_ThreeDContestQuestionMaster" (QuestionID 0..5 = AnsQ0..AnsQ5, Weightage = points per
-- unit of the answer) stay the 010 tables; a program's title and images:
DROP TABLE IF EXISTS "ThreeDContestProgram" CASCADE;
CREATE TABLE "ThreeDContestProgram" (
    "ProgramId" integer PRIMARY KEY, "Title" citext, "Image_Url" citext, "BannerImage" citext, "IconImage" citext,
    "CollateralDate" date
);

-- Responses: the 010 table, with an identity, a creation time and the points the response earned.
CREATE SEQUENCE IF NOT EXISTS "VW_ThreeDContestResponse_RecordID_seq" OWNED BY "VW_ThreeDContestResponse"."RecordID";
ALTER TABLE "VW_ThreeDContestResponse" ALTER "RecordID" SET DEFAULT nextval('"VW_ThreeDContestResponse_RecordID_seq"'),
  ALTER "CreatedOn" SET DEFAULT localtimestamp, ADD COLUMN IF NOT EXISTS "RoundPoints" numeric(18,2);

-- Programs the field user (EmpId = user_id) has retailers in; Status "true" while a round of it runs.
CREATE OR REPLACE FUNCTION USP_GetSIOThreeDContestEnable(EmpId integer) RETURNS TABLE ("Status" citext, "Image_Url" citext,
    "BannerImage" citext, "ProgramId" integer, "Title" citext, "RoundStartDate" citext, "RoundEndDate" citext,
    "CollateralDate" citext, "IconImage" citext) LANGUAGE sql AS $$
  SELECT (r."Round_ID" IS NOT NULL)::text, p."Image_Url", p."BannerImage", p."ProgramId", p."Title",
    to_char(r."StartDate", 'YYYY-MM-DD'), to_char(r."EndDate", 'YYYY-MM-DD'), to_char(p."CollateralDate", 'YYYY-MM-DD'), p."IconImage"
  FROM "ThreeDContestProgram" p
  LEFT JOIN LATERAL (SELECT * FROM "VW_ThreeD_ContestRoundMaster" m WHERE m."ProgramId" = p."ProgramId"
    AND localtimestamp BETWEEN coalesce(m."StartDate", '-infinity') AND coalesce(m."EndDate", 'infinity')
    ORDER BY m."StartDate" DESC LIMIT 1) r ON true
  WHERE EXISTS (SELECT 1 FROM "BP_Program" b JOIN "VW_BP_User" u ON u."bp_id" = b."bp_id"
                WHERE b."ProgramId" = p."ProgramId" AND u."User_Id" = $1)
  ORDER BY p."ProgramId" $$;

-- Stores a response; Roundpoints = sum over the program's questions of answer x weightage.
DROP FUNCTION IF EXISTS sp_InsertThreeDContest;
CREATE FUNCTION sp_InsertThreeDContest(RetailerID citext, UserID citext, ContestRound integer, AnsQ0 numeric,
    AnsQ1 integer, AnsQ2 integer, AnsQ3 integer, AnsQ4 integer, AnsQ5 integer, image_URL citext, Lat citext, Long citext,
    Liquidation numeric, INOUT Roundpoints citext, ProgramId integer, OUT rows_affected integer) LANGUAGE plpgsql AS $$
DECLARE pts numeric(18,2);
BEGIN
  SELECT coalesce(sum((ARRAY[AnsQ0, AnsQ1, AnsQ2, AnsQ3, AnsQ4, AnsQ5])[q."QuestionID" + 1]
    * CASE WHEN q."Weightage" ~ '^\s*[0-9]+(\.[0-9]+)?\s*$' THEN q."Weightage"::numeric ELSE 0 END), 0) INTO pts
  FROM "VW_ThreeDContestQuestionMaster" q WHERE q."ProgramId" = sp_InsertThreeDContest.ProgramId AND q."QuestionID" BETWEEN 0 AND 5;
  INSERT INTO "VW_ThreeDContestResponse" ("RetailerID", "UserID", "ContestRound", "AnsQ0", "AnsQ1", "AnsQ2", "AnsQ3", "AnsQ4",
      "AnsQ5", "image_URL", "Lat", "Long", "Liquidation", "ProgramId", "RoundPoints")
  VALUES (RetailerID, UserID, ContestRound, AnsQ0, AnsQ1, AnsQ2, AnsQ3, AnsQ4, AnsQ5, image_URL, Lat, Long, Liquidation,
      sp_InsertThreeDContest.ProgramId, pts);
  Roundpoints := pts::text;
  rows_affected := 1;
END $$;

-- Retailers of the user in the program (display-contest retailers for program 3, as the list does)
-- whose id, name, owner or mobile contains SearchParam.
DROP FUNCTION IF EXISTS USP_GETRETAILERFORSEACH_ThreeDContest;
CREATE FUNCTION USP_GETRETAILERFORSEACH_ThreeDContest(UserId citext, SearchParam citext, ProgramId integer)
    RETURNS TABLE ("User_Id" bigint, "bp_id" citext, "bp_owner_name" citext, "bp_name" citext, "bp_name_type" citext,
    "bp_loyalty_id" citext, "bp_loyalty_card_type" citext, "bp_Revenue_Classification" citext, "bp_add1" citext, "bp_add2" citext,
    "bp_state" citext, "bp_rmn" citext, "bp_phone2" citext, "bp_cat" citext, "bp_pareto_flag" citext, "bp_enroll_dt" timestamp,
    "bp_lasttrans_dt" timestamp, "bp_qual_dt" timestamp, "bp_lastredeem_dt" timestamp, "bp_lati" citext, "bp_long" citext,
    "bp_status" boolean, "bp_data_entry_till" timestamp, "bp_data_verified_till" timestamp, "bp_data_tobeverified_by" citext,
    "ThreeDContest" boolean, "ProgramId" integer) LANGUAGE sql AS $$
  SELECT r."User_Id", r."bp_id", r."bp_owner_name", r."bp_name", r."bp_name_type", r."bp_loyalty_id", r."bp_loyalty_card_type",
    r."bp_Revenue_Classification", r."bp_add1", r."bp_add2", r."bp_state", r."bp_rmn", r."bp_phone2", r."bp_cat", r."bp_pareto_flag",
    r."bp_enroll_dt", r."bp_lasttrans_dt", r."bp_qual_dt", r."bp_lastredeem_dt", r."bp_lati", r."bp_long", r."bp_status",
    r."bp_data_entry_till", r."bp_data_verified_till", r."bp_data_tobeverified_by", r."ThreeDContest", r."ProgramId" FROM (SELECT * FROM "VW_BP_RET_THREE_D_CONTEST" WHERE $3 <> 3
                 UNION ALL SELECT * FROM "VW_BP_RET_DISPLAY_CONTEST" WHERE $3 = 3) r
  WHERE r."User_Id"::text = $1 AND r."ProgramId" = $3
    AND (r."bp_id" || ' ' || coalesce(r."bp_name", '') || ' ' || coalesce(r."bp_owner_name", '') || ' ' || coalesce(r."bp_rmn", ''))
        ILIKE '%' || coalesce($2, '') || '%'
  ORDER BY r."bp_name" $$;

-- ---- Display contest ----
DROP TABLE IF EXISTS "DisplayContestMaster" CASCADE;
CREATE TABLE "DisplayContestMaster" (
    "DisplayContestId" integer PRIMARY KEY,
    "CollateralStartDate" date, "CollateralEndDate" date, "InventoryStartDate" date, "InventoryEndDate" date
);
-- Coupons per rating and the message shown with it.
DROP TABLE IF EXISTS "DisplayContestRatingMaster" CASCADE;
CREATE TABLE "DisplayContestRatingMaster" (
    "DisplayContestId" integer NOT NULL, "Rating" citext NOT NULL, "CouponCount" integer, "msg" citext,
    PRIMARY KEY ("DisplayContestId", "Rating")
);
-- One entry per retailer and contest: the collateral photo and rating, then the purchase and inventory.
DROP TABLE IF EXISTS "DisplayContestResponse" CASCADE;
CREATE TABLE "DisplayContestResponse" (
    "RetailerID" citext NOT NULL, "DisplayContestId" integer NOT NULL, "UserID" citext,
    "CumulativePurchase" numeric(18,2), "Inventory" numeric(18,2), "Rating" citext, "image_URL" citext, "Lat" citext, "Long" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp, "ModifiedOn" timestamp,
    PRIMARY KEY ("RetailerID", "DisplayContestId")
);

-- Stores (or completes) the retailer's entry; values left out keep what was stored.
DROP FUNCTION IF EXISTS sp_InsertDisplayContest;
CREATE FUNCTION sp_InsertDisplayContest(RetailerID citext, UserID citext, CumulativePurchase numeric, Inventory numeric,
    Rating citext, image_URL citext, Lat citext, Long citext, DisplayContestId integer, INOUT Message citext,
    OUT rows_affected integer) LANGUAGE plpgsql AS $$
BEGIN
  IF NOT EXISTS (SELECT 1 FROM "DisplayContestMaster" m WHERE m."DisplayContestId" = sp_InsertDisplayContest.DisplayContestId) THEN
    Message := 'Invalid display contest.'; rows_affected := 0; RETURN;
  END IF;
  INSERT INTO "DisplayContestResponse" AS d ("RetailerID", "DisplayContestId", "UserID", "CumulativePurchase", "Inventory", "Rating",
      "image_URL", "Lat", "Long")
  VALUES (RetailerID, DisplayContestId, UserID, CumulativePurchase, Inventory, Rating, image_URL, Lat, Long)
  ON CONFLICT ON CONSTRAINT "DisplayContestResponse_pkey" DO UPDATE SET "UserID" = coalesce(EXCLUDED."UserID", d."UserID"),
    "CumulativePurchase" = coalesce(EXCLUDED."CumulativePurchase", d."CumulativePurchase"),
    "Inventory" = coalesce(EXCLUDED."Inventory", d."Inventory"), "Rating" = coalesce(EXCLUDED."Rating", d."Rating"),
    "image_URL" = coalesce(EXCLUDED."image_URL", d."image_URL"), "Lat" = coalesce(EXCLUDED."Lat", d."Lat"),
    "Long" = coalesce(EXCLUDED."Long", d."Long"), "ModifiedOn" = localtimestamp;
  Message := 'Display contest response saved.'; rows_affected := 1;
END $$;

-- The display contests open to a retailer of the display program, and those it entered, with its
-- entry: entered ones first, then newest first (the app reads the rating scale of the first).
CREATE OR REPLACE FUNCTION USP_GetRetailerDisplayContest(RetailerId citext) RETURNS TABLE ("RetailerId" citext, "UserID" bigint,
    "CumulativePurchase" numeric, "Inventory" numeric, "Rating" citext, "Image_Url" citext, "DisplayContestId" integer,
    "CollateralStartDate" citext, "CollateralEndDate" citext, "InventoryStartDate" citext, "InventoryEndDate" citext)
    LANGUAGE sql AS $$
  SELECT $1, CASE WHEN d."UserID" ~ '^[0-9]+$' THEN d."UserID"::bigint END, coalesce(d."CumulativePurchase", 0),
    coalesce(d."Inventory", 0), d."Rating", coalesce(d."image_URL", ''), m."DisplayContestId",
    to_char(m."CollateralStartDate", 'YYYY-MM-DD'), to_char(m."CollateralEndDate", 'YYYY-MM-DD'),
    to_char(m."InventoryStartDate", 'YYYY-MM-DD'), to_char(m."InventoryEndDate", 'YYYY-MM-DD')
  FROM "DisplayContestMaster" m
  LEFT JOIN "DisplayContestResponse" d ON d."DisplayContestId" = m."DisplayContestId" AND d."RetailerID" = $1
  WHERE d."RetailerID" IS NOT NULL
     OR (EXISTS (SELECT 1 FROM "BP_Program" b WHERE b."bp_id" = $1 AND b."Contest" = 'DISPLAY')
         AND current_date BETWEEN coalesce(m."CollateralStartDate", '-infinity') AND coalesce(m."InventoryEndDate", 'infinity'))
  ORDER BY d."RetailerID" IS NULL, m."DisplayContestId" DESC $$;

CREATE OR REPLACE FUNCTION USP_GET_DisplayContestRatingMaster(DisplayContestId integer)
    RETURNS TABLE ("Rating" citext, "CouponCount" integer, "msg" citext) LANGUAGE sql AS $$
  SELECT r."Rating", r."CouponCount", r."msg" FROM "DisplayContestRatingMaster" r WHERE r."DisplayContestId" = $1
  ORDER BY r."CouponCount", r."Rating" $$;

-- ---- Quiz ----
DROP TABLE IF EXISTS "QuizMaster" CASCADE;
CREATE TABLE "QuizMaster" ("QuizId" integer PRIMARY KEY, "QuizName" citext, "Description" citext, "Expiry" date);
-- Questions (QuestionID unique over all quizzes). Choice questions: options OptA..OptE, the answer
-- sent is the option letter or text and is right when it equals CorrectAnswerID.
DROP TABLE IF EXISTS "QuizQuestion" CASCADE;
CREATE TABLE "QuizQuestion" (
    "QuestionID" integer PRIMARY KEY, "QuizID" integer NOT NULL, "QuestionText" citext, "QuestionType" citext,
    "CorrectAnswerID" citext, "PBPoints" integer NOT NULL DEFAULT 0, "Score" integer NOT NULL DEFAULT 0,
    "OptA" citext, "OptB" citext, "OptC" citext, "OptD" citext, "OptE" citext, "NoOfOptions" integer NOT NULL DEFAULT 0,
    "DC1" citext, "DC2" citext, "DC3" citext, "DC4" citext, "DC5" citext, "ResponseType" citext
);
-- A retailer's latest answer per question, and one row per submission of a quiz.
DROP TABLE IF EXISTS "QuizAnswer" CASCADE;
CREATE TABLE "QuizAnswer" (
    "RetailerId" citext NOT NULL, "QuestionID" integer NOT NULL, "Answer" citext,
    "AnsweredOn" timestamp NOT NULL DEFAULT localtimestamp, PRIMARY KEY ("RetailerId", "QuestionID")
);
DROP TABLE IF EXISTS "QuizAttempt" CASCADE;
CREATE TABLE "QuizAttempt" (
    "RecordID" serial PRIMARY KEY, "RetailerId" citext NOT NULL, "Primary_Mobile" citext, "QuizID" integer NOT NULL,
    "PBPoints" integer NOT NULL, "Score" integer NOT NULL, "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp
);

-- Open quizzes, with how often this mobile number has submitted each.
CREATE OR REPLACE FUNCTION USP_GetQuizAuthenticate(Mobile citext) RETURNS TABLE ("QuizId" integer, "QuizName" citext,
    "Description" citext, "Expiry" citext, "Attempt" integer) LANGUAGE sql AS $$
  SELECT q."QuizId", q."QuizName", q."Description", to_char(q."Expiry", 'YYYY-MM-DD'),
    (SELECT count(*)::integer FROM "QuizAttempt" a WHERE a."QuizID" = q."QuizId" AND a."Primary_Mobile" = $1)
  FROM "QuizMaster" q WHERE q."Expiry" IS NULL OR q."Expiry" >= current_date ORDER BY q."QuizId" $$;

-- The quiz's questions with the retailer's answer and, per option A..C, the share (%) of all
-- answers that chose it.
CREATE OR REPLACE FUNCTION USP_GetQuizDetails(QuizID integer, RetailerId citext) RETURNS TABLE ("QuizName" citext,
    "QuestionID" integer, "QuizID" integer, "QuestionText" citext, "QuestionType" citext, "PBPoints" citext, "Score" citext,
    "CorrectAnswerID" citext, "OptA" citext, "OptB" citext, "OptC" citext, "OptD" citext, "OptE" citext, "OptPecA" integer,
    "OptPecB" integer, "OptPecC" integer, "Answered" citext, "NoOfOptions" integer, "DC1" citext, "DC2" citext, "DC3" citext,
    "DC4" citext, "DC5" citext, "ResponseType" citext) LANGUAGE sql AS $$
  SELECT m."QuizName", q."QuestionID", q."QuizID", q."QuestionText", q."QuestionType", q."PBPoints"::text, q."Score"::text,
    q."CorrectAnswerID", q."OptA", q."OptB", q."OptC", q."OptD", q."OptE", s.a, s.b, s.c,
    (SELECT x."Answer" FROM "QuizAnswer" x WHERE x."QuestionID" = q."QuestionID" AND x."RetailerId" = $2),
    q."NoOfOptions", q."DC1", q."DC2", q."DC3", q."DC4", q."DC5", q."ResponseType"
  FROM "QuizQuestion" q JOIN "QuizMaster" m ON m."QuizId" = q."QuizID"
  CROSS JOIN LATERAL (SELECT (100 * count(*) FILTER (WHERE x."Answer" IN ('A', q."OptA")) / nullif(count(*), 0))::integer AS a,
      (100 * count(*) FILTER (WHERE x."Answer" IN ('B', q."OptB")) / nullif(count(*), 0))::integer AS b,
      (100 * count(*) FILTER (WHERE x."Answer" IN ('C', q."OptC")) / nullif(count(*), 0))::integer AS c
    FROM "QuizAnswer" x WHERE x."QuestionID" = q."QuestionID") s
  WHERE q."QuizID" = $1 ORDER BY q."QuestionID" $$;

-- Stores the answers (<root><QuizAnswers><QuestionID/><Answer/></QuizAnswers>...), scores them:
-- ResPBPoints/ResScore = points/score of the right answers of this submission, PointsAvailable =
-- the PB points of all the retailer's right answers now stored.
DROP FUNCTION IF EXISTS USP_InsertQuizAnswers;
CREATE FUNCTION USP_InsertQuizAnswers(RetailerId citext, Primary_Mobile citext, xml citext, INOUT Message citext,
    INOUT ResPBPoints citext, INOUT ResScore citext, INOUT PointsAvailable citext, OUT rows_affected integer)
    LANGUAGE plpgsql AS $$
DECLARE n integer; ok integer; pts integer; sc integer;
BEGIN
  CREATE TEMP TABLE quiz_in ON COMMIT DROP AS
    SELECT q."QuestionID", q."QuizID", x.answer, x.answer = q."CorrectAnswerID" AS correct, q."PBPoints", q."Score"
    FROM XMLTABLE('/root/*' PASSING xmlparse(document USP_InsertQuizAnswers.xml::text)
         COLUMNS id integer PATH 'QuestionID', answer citext PATH 'Answer') x
    JOIN "QuizQuestion" q ON q."QuestionID" = x.id;
  SELECT count(*), count(*) FILTER (WHERE correct), coalesce(sum("PBPoints") FILTER (WHERE correct), 0),
         coalesce(sum("Score") FILTER (WHERE correct), 0) INTO n, ok, pts, sc FROM quiz_in;
  IF n = 0 THEN
    Message := 'No questions of a quiz were answered.'; ResPBPoints := '0'; ResScore := '0';
  ELSE
    INSERT INTO "QuizAnswer" AS a ("RetailerId", "QuestionID", "Answer") SELECT $1, i."QuestionID", i.answer FROM quiz_in i
    ON CONFLICT ON CONSTRAINT "QuizAnswer_pkey" DO UPDATE SET "Answer" = EXCLUDED."Answer", "AnsweredOn" = localtimestamp;
    INSERT INTO "QuizAttempt" ("RetailerId", "Primary_Mobile", "QuizID", "PBPoints", "Score")
    SELECT $1, $2, i."QuizID", coalesce(sum(i."PBPoints") FILTER (WHERE correct), 0), coalesce(sum(i."Score") FILTER (WHERE correct), 0)
    FROM quiz_in i GROUP BY i."QuizID";
    Message := format('%s of %s answers are right.', ok, n); ResPBPoints := pts::text; ResScore := sc::text;
  END IF;
  SELECT coalesce(sum(q."PBPoints"), 0)::text INTO PointsAvailable FROM "QuizAnswer" a
    JOIN "QuizQuestion" q ON q."QuestionID" = a."QuestionID" AND a."Answer" = q."CorrectAnswerID" WHERE a."RetailerId" = $1;
  DROP TABLE quiz_in;
  rows_affected := n;
END $$;

-- ---- Farmers of a retailer and the CEP dashboard ----
DROP TABLE IF EXISTS "RetailerFarmer" CASCADE;
CREATE TABLE "RetailerFarmer" (
    "RetailerID" citext NOT NULL, "FarmerMobile" citext NOT NULL, "FarmerName" citext, "Pincode" citext, "State" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp, "ModifiedOn" timestamp, PRIMARY KEY ("RetailerID", "FarmerMobile")
);

-- Adds or updates the farmers (<root><FarmerDetails><FarmerMobile/><FarmerName/><Pincode/><State/>...);
-- Status 1, or 0 (nothing stored) without a retailer, without farmers or with a farmer without mobile.
DROP FUNCTION IF EXISTS USP_InsertUpdateFarmerDetails;
CREATE FUNCTION USP_InsertUpdateFarmerDetails(RetailerID citext, FarmerDetails citext, INOUT Status integer,
    OUT rows_affected integer) LANGUAGE plpgsql AS $$
BEGIN
  CREATE TEMP TABLE farmer_in ON COMMIT DROP AS SELECT * FROM XMLTABLE('/root/*' PASSING xmlparse(document FarmerDetails::text)
    COLUMNS mobile citext PATH 'FarmerMobile', name citext PATH 'FarmerName', pincode citext PATH 'Pincode', state citext PATH 'State');
  IF coalesce(RetailerID, '') = '' OR NOT EXISTS (SELECT 1 FROM farmer_in) OR EXISTS (SELECT 1 FROM farmer_in WHERE coalesce(mobile, '') = '') THEN
    Status := 0;
  ELSE
    INSERT INTO "RetailerFarmer" AS f ("RetailerID", "FarmerMobile", "FarmerName", "Pincode", "State")
    SELECT DISTINCT ON (mobile) RetailerID, mobile, name, pincode, state FROM farmer_in
    ON CONFLICT ON CONSTRAINT "RetailerFarmer_pkey" DO UPDATE SET "FarmerName" = EXCLUDED."FarmerName",
      "Pincode" = EXCLUDED."Pincode", "State" = EXCLUDED."State", "ModifiedOn" = localtimestamp;
    Status := 1;
  END IF;
  DROP TABLE farmer_in;
  rows_affected := Status;
END $$;

-- States for the farmer form: the retailer's own state and those of its farmers.
CREATE OR REPLACE FUNCTION USP_GetStateNameFarmerDataCollection(RetailerID citext) RETURNS SETOF citext LANGUAGE sql AS $$
  SELECT "State" FROM "Retailer_Master" WHERE "Retailer_id" = $1 AND coalesce("State", '') <> ''
  UNION SELECT "State" FROM "RetailerFarmer" WHERE "RetailerID" = $1 AND coalesce("State", '') <> '' $$;

-- Farmer counts of the retailer: enrolled, enrolled this month, and those who bought through AcreNext.
CREATE OR REPLACE FUNCTION USP_CEPDashboard(RetailerID citext) RETURNS TABLE ("Title" citext, "Value" integer, "Index" integer)
    LANGUAGE sql AS $$
  SELECT 'Farmers enrolled'::citext, count(*)::integer, 1 FROM "RetailerFarmer" WHERE "RetailerID" = $1
  UNION ALL SELECT 'Farmers enrolled this month', count(*)::integer, 2 FROM "RetailerFarmer"
    WHERE "RetailerID" = $1 AND "CreatedOn" >= date_trunc('month', localtimestamp)
  UNION ALL SELECT 'Farmers who purchased', count(DISTINCT "FarmerMobile")::integer, 3 FROM "AcreNext_Sales"
    WHERE "RetailerCode" = $1 AND "Status" = '1'
  ORDER BY 3 $$;

-- Net quantity per product the retailer's farmers bought through AcreNext (sales less returns), most first.
CREATE OR REPLACE FUNCTION USP_CEPDashboardProductPurchase(RetailerID citext) RETURNS TABLE ("Title" citext, "Index" integer,
    "Value" numeric) LANGUAGE sql AS $$
  SELECT coalesce(p."ProductName", s."Product"), (row_number() OVER (ORDER BY sum(s.q) DESC, coalesce(p."ProductName", s."Product")))::integer,
    sum(s.q)
  FROM (SELECT "Product", CASE WHEN "TransactionType" ILIKE '%return%' THEN -"Quantity" ELSE "Quantity" END AS q
        FROM "AcreNext_Sales" WHERE "RetailerCode" = $1 AND "Status" = '1') s
  LEFT JOIN "AcreNext_Product" p ON p."ProductID" = s."Product"
  GROUP BY coalesce(p."ProductName", s."Product") ORDER BY 2 $$;

-- ---- CP business plan charts ----
-- Per retailer and year: each product's target and achieved quantity, in a chemical group
-- (insecticide, herbicide, ...) that has a chart colour (plan data, no writer in the app).
DROP TABLE IF EXISTS "CPBusinessGroup" CASCADE;
CREATE TABLE "CPBusinessGroup" ("GroupName" citext PRIMARY KEY, "CPColor" citext);
DROP TABLE IF EXISTS "CPBusinessPlan" CASCADE;
CREATE TABLE "CPBusinessPlan" (
    "Retailer_Id" citext NOT NULL, "Year" integer NOT NULL, "GroupName" citext NOT NULL, "ProductName" citext NOT NULL,
    "Target_Quntity" double precision NOT NULL DEFAULT 0, "Achieved_Quntity" double precision NOT NULL DEFAULT 0, "Unit" citext,
    PRIMARY KEY ("Retailer_Id", "Year", "ProductName")
);

CREATE OR REPLACE FUNCTION USP_SelectYearCPDashboard() RETURNS SETOF integer LANGUAGE sql AS $$
  SELECT DISTINCT "Year" FROM "CPBusinessPlan" ORDER BY 1 DESC $$;

-- Each group's share (%) of the retailer's planned (target) quantity of the year.
CREATE OR REPLACE FUNCTION usp_getCPBusinessPlanPieChartInfo(Retailer_Id citext, Year citext)
    RETURNS TABLE ("ChemicalPesticide" citext, "CPColor" citext, "Percentage" double precision) LANGUAGE sql AS $$
  SELECT p."GroupName", g."CPColor", round((100 * sum(p."Target_Quntity") / nullif(sum(sum(p."Target_Quntity")) OVER (), 0))::numeric, 2)::float8
  FROM "CPBusinessPlan" p LEFT JOIN "CPBusinessGroup" g ON g."GroupName" = p."GroupName"
  WHERE p."Retailer_Id" = $1 AND p."Year"::text = $2 GROUP BY p."GroupName", g."CPColor" ORDER BY p."GroupName" $$;

CREATE OR REPLACE FUNCTION usp_getCPBusinessPlanBarChartInfo(Retailer_Id citext, Year citext, GroupName citext)
    RETURNS TABLE ("ProductName" citext, "Target_Quntity" double precision, "Achieved_Quntity" double precision, "Unit" citext)
    LANGUAGE sql AS $$
  SELECT p."ProductName", p."Target_Quntity", p."Achieved_Quntity", p."Unit" FROM "CPBusinessPlan" p
  WHERE p."Retailer_Id" = $1 AND p."Year"::text = $2 AND p."GroupName" = $3 ORDER BY p."ProductName" $$;
