-- Sign-in and account: users (VW_Login_Master, also seen as VW_RC_User_Master), app logins,
-- app versions, profile and password changes.
ALTER TABLE "VW_Login_Master" ADD COLUMN "emp_photo" citext, ADD COLUMN "emp_dob" timestamp;
DROP TABLE "VW_RC_User_Master";
CREATE VIEW "VW_RC_User_Master" AS
  SELECT "user_id" AS "User_ID", "emp_code" AS "Emp_Code", "emp_name", "emp_mobile_no", "emp_emailid", "emp_photo", "emp_dob"
  FROM "VW_Login_Master";

CREATE TABLE "UserLoginDetails" (
    "Id" serial PRIMARY KEY,
    "Name" citext, "UserId" citext, "ImeiNumber" citext, "AppVersion" citext, "OsVersion" citext,
    "DeviceModel" citext, "UserLocation" citext, "ContactDetail" citext,
    "CreatedOn" timestamp NOT NULL DEFAULT localtimestamp
);

CREATE FUNCTION USP_INSERTUSERDETAILS(Name citext, UserId citext, ImeiNumber citext, AppVersion citext, OsVersion citext,
    DeviceModel citext, UserLocation citext, ContactDetail citext) RETURNS integer LANGUAGE sql AS $$
  INSERT INTO "UserLoginDetails" ("Name", "UserId", "ImeiNumber", "AppVersion", "OsVersion", "DeviceModel", "UserLocation", "ContactDetail")
  VALUES ($1, $2, $3, $4, $5, $6, $7, $8);
  SELECT 1 $$;

-- Released app versions; the newest is the one every app should run.
CREATE TABLE "AppVersionControl" (
    "Id" serial PRIMARY KEY,
    "VersionCode" citext NOT NULL,
    "ReleasedOn" timestamp NOT NULL DEFAULT localtimestamp
);

-- Result: 0 when appVersionCode is the newest release (or none is recorded), 1 when an update is due.
CREATE FUNCTION USP_GetLatestAppVersionControl(appVersionCode citext, INOUT Result integer) LANGUAGE sql AS $$
  SELECT CASE WHEN latest IS NULL OR latest = $1 THEN 0 ELSE 1 END
  FROM (SELECT (SELECT "VersionCode" FROM "AppVersionControl" ORDER BY "ReleasedOn" DESC, "Id" DESC LIMIT 1) AS latest) v $$;

-- How many passwords changed: none when the old password does not match.
CREATE FUNCTION USP_ChangePassword(User_Id bigint, NewPassword citext, OldPassword citext) RETURNS integer LANGUAGE sql AS $$
  WITH changed AS (UPDATE "VW_Login_Master" SET "emp_password" = $2 WHERE "user_id" = $1 AND "emp_password" = $3 RETURNING 1)
  SELECT count(*)::integer FROM changed $$;

CREATE FUNCTION USP_UpdatePersonalProfile(User_ID bigint, Name citext, MobileNumber citext, ModifiedBy citext, Dob timestamp)
    RETURNS integer LANGUAGE sql AS $$
  WITH changed AS (UPDATE "VW_Login_Master" SET "emp_name" = $2, "emp_mobile_no" = $3, "emp_dob" = $5 WHERE "user_id" = $1 RETURNING 1)
  SELECT count(*)::integer FROM changed $$;

CREATE FUNCTION USP_PesonalImageUpload(UserID citext, ImagePath citext, Createdby citext, ModifiedBY citext)
    RETURNS integer LANGUAGE sql AS $$
  WITH changed AS (UPDATE "VW_Login_Master" SET "emp_photo" = $2 WHERE "user_id"::text = $1::text RETURNING 1)
  SELECT count(*)::integer FROM changed $$;
