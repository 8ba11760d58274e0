-- One table per entity set of the model (generated from the DataLayer C# classes).
-- Column names and types follow the class properties; text is citext (case-insensitive like SQL Server).

CREATE TABLE "tblRetDetail" (
    "Emp_ID" integer NOT NULL,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_id" citext,
    "bp_loyalty_card_type" citext,
    "bp_Revenue_Classification" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp,
    "bp_lasttrans_dt" timestamp,
    "bp_qual_dt" timestamp,
    "bp_lastredeem_dt" timestamp,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean,
    "bp_data_entry_till" timestamp,
    "bp_data_verified_till" timestamp,
    "bp_data_tobeverified_by" citext
);

CREATE TABLE "GETEmployeeDetail" (
    "Login_ID" numeric(18,0) NOT NULL,
    "EMP_NAME" citext
);

CREATE TABLE "VW_AddRetailerTagging" (
    "Retailer_id" citext,
    "Contribution_Tag" citext,
    "Contribution_Tag_Year" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "Modifiedby" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean
);

CREATE TABLE "VW_AuditLog" (
    "LogID" numeric(18,0) NOT NULL,
    "TableName" citext,
    "RowID" numeric(18,0),
    "ColumnName" citext,
    "OldData" citext,
    "NewData" citext,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp
);

CREATE TABLE "VW_BP_DIST" (
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_pareto_flag" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean NOT NULL,
    "bp_owner_dob" timestamp,
    "bp_Super_Distributor" citext,
    "bp_pest_lic" citext
);

CREATE TABLE "VW_BP_Mapping" (
    "bp_id" citext,
    "parent_bp_id" citext
);

CREATE TABLE "VW_BP_Profile_Approval" (
    "CR_Type" citext,
    "User_ID" bigint,
    "CR_IDKey" numeric(18,0) NOT NULL,
    "bp_id" citext,
    "CR_date" timestamp,
    "CR_Field_name" citext,
    "CR_Old_Value" citext,
    "CR_New_Value" citext,
    "RequestStatus" integer,
    "IsDocumentRejected" boolean,
    "DocumentRejectionReason" citext
);

CREATE TABLE "VW_BP_Profile_Approval_CR" (
    "CR_IDKey" numeric(18,0) NOT NULL,
    "RequestStatus" boolean
);

CREATE TABLE "VW_BP_RET" (
    "User_Id" bigint,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_id" citext,
    "bp_loyalty_card_type" citext,
    "bp_Revenue_Classification" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp,
    "bp_lasttrans_dt" timestamp,
    "bp_qual_dt" timestamp,
    "bp_lastredeem_dt" timestamp,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean,
    "bp_data_entry_till" timestamp,
    "bp_data_verified_till" timestamp,
    "bp_data_tobeverified_by" citext,
    "ThreeDContest" boolean
);

CREATE TABLE "VW_CompetitorSales" (
    "AutoID" numeric(18,0) NOT NULL,
    "RetailerId" citext,
    "CID" citext,
    "Brand_Id" citext,
    "Brand_Rev" double precision,
    "Context" citext,
    "Channel" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp
);

CREATE TABLE "VW_Complaints_dtl" (
    "RecordId" numeric(18,0) NOT NULL,
    "cmplnt_id" citext,
    "cmplnt_response_dt" timestamp,
    "cmplnt_response_dtls" citext,
    "cmplnt_response_by" citext
);

CREATE TABLE "VW_Complaints_hdr" (
    "cmplnt_id" citext,
    "cmplnt_logged_by_role" citext,
    "User_Id" bigint,
    "bp_id" citext,
    "cmplnt_priority" citext,
    "cmplnt_cat" citext,
    "cmplnt_subcat" citext,
    "cmplnt_status" citext,
    "cmplnt_dt" timestamp,
    "cmplnt_desc" citext,
    "cmplnt_tat" integer,
    "Cmplnt_res_dt" timestamp
);

CREATE TABLE "VW_ContextMaster" (
    "Context" citext
);

CREATE TABLE "VW_Dist_Mapping" (
    "User_ID" bigint,
    "bp_id" citext,
    "verified_till" citext,
    "Validation_ID" numeric(18,0)
);

CREATE TABLE "VW_Dist_Mapping_New_Dist" (
    "User_ID" integer NOT NULL,
    "Name" citext,
    "bp_id" citext,
    "TerritoryCode" citext,
    "CreatedOn" integer
);

CREATE TABLE "VW_Dist_Mapping_New_For_Details" (
    "Emp_ID" integer NOT NULL,
    "bp_id" citext,
    "YEA" integer,
    "Verifier_L1" citext,
    "Verifier_L2" citext,
    "Verifier_L3" citext,
    "Verifier_L4" citext,
    "verified_till" citext,
    "verified_till2" citext,
    "verified_till3" citext,
    "verified_till4" citext,
    "Validation_ID" numeric(18,0),
    "CreationDate" integer,
    "tcode" citext
);

CREATE TABLE "VW_Dist_Mapping_New_For_Details_Refresh" (
    "Emp_ID" integer NOT NULL,
    "bp_id" citext NOT NULL,
    "YEA" integer,
    "Verifier_L1" citext,
    "Verifier_L2" citext,
    "Verifier_L3" citext,
    "Verifier_L4" citext,
    "verified_till" citext,
    "verified_till2" citext,
    "verified_till3" citext,
    "verified_till4" citext,
    "Validation_ID" numeric(18,0),
    "CreationDate" integer,
    "tcode" citext
);

CREATE TABLE "VW_Dist_Sales_Detail" (
    "User_ID" bigint,
    "bp_id" citext NOT NULL,
    "sd_year" integer,
    "sd_month" citext,
    "sd_type" citext,
    "prod_id" integer,
    "sd_Qty" numeric(18,2),
    "sd_revenue" numeric(18,2)
);

CREATE TABLE "VW_Dist_Sales_Summary" (
    "User_ID" bigint,
    "bp_id" citext NOT NULL,
    "ss_year" integer,
    "ss_month" citext,
    "ss_type" citext,
    "ss_Value" numeric(18,2)
);

CREATE TABLE "VW_Employee" (
    "Emp_ID" integer NOT NULL,
    "Nav_ID" citext,
    "Emp_Designation" integer,
    "Emp_name" citext NOT NULL,
    "DOB" timestamp,
    "EmailId" citext,
    "Mobile_No" citext,
    "LandLine" citext,
    "Emp_Address1" citext,
    "Emp_Address2" citext,
    "Emp_Address3" citext,
    "Emp_Address4" citext,
    "State" citext,
    "Pincode" citext,
    "Employee_Status" boolean,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "Modifiedby" citext,
    "ModifiedOn" timestamp,
    "ReportsTo" citext,
    "Zone" citext,
    "SID" citext,
    "SD" citext,
    "PB_Date" timestamp,
    "Identity_flag" boolean,
    "LOB" citext
);

CREATE TABLE "VW_ETQR_Dashboard" (
    "User_id" bigint,
    "bp_pareto_flag" citext,
    "etqrd_year" integer,
    "etqrd_enroll" integer,
    "etqrd_trans" integer,
    "etqrd_qual" integer,
    "etqrd_redeem" integer
);

CREATE TABLE "VW_Greetings" (
    "User_id" bigint,
    "bp_id" citext,
    "gr_date" date,
    "gr_event" citext,
    "gr_default_msg" citext,
    "RetailerName" citext,
    "FirmName" citext,
    "Address" citext,
    "MobileNumber" citext
);

CREATE TABLE "VW_Interaction" (
    "int_id" numeric(18,0) NOT NULL,
    "Int_dir" citext,
    "int_logged_channel" citext,
    "int_logged_by_role" citext,
    "User_Id" bigint,
    "bp_id" citext,
    "int_priority" citext,
    "int_cat" citext,
    "int_subcat" citext,
    "int_status" citext,
    "int_dt" timestamp,
    "int_desc" citext,
    "int_tat" integer
);

CREATE TABLE "VW_Marketing_orgn" (
    "bp_id" citext,
    "mktg_exec" integer NOT NULL,
    "mktg_mgr" citext
);

CREATE TABLE "VW_Payback_Catalogue" (
    "Gift_code" citext,
    "Gift_Category" citext,
    "Gift_Name" citext,
    "Gift_Points_Value" citext
);

CREATE TABLE "VW_Pending_tasks" (
    "Emp_ID" integer NOT NULL,
    "User_ID" bigint,
    "pt_Profile_approval" integer,
    "pt_sales_entry" integer,
    "pt_sales_validation" integer,
    "pt_complaints" integer,
    "pt_interactions" integer,
    "pt_upcoming_visits" integer,
    "pt_greetings" integer
);

CREATE TABLE "VW_Pending_tasks_New" (
    "Emp_ID" integer NOT NULL,
    "User_ID" bigint,
    "pt_Profile_approval" integer,
    "pt_sales_entry" integer,
    "pt_sales_validation" integer,
    "pt_complaints" integer,
    "pt_interactions" integer,
    "pt_upcoming_visits" integer,
    "pt_greetings" integer
);

CREATE TABLE "VW_Pincode_Master" (
    "Pincode" bigint NOT NULL,
    "State" citext,
    "District" citext,
    "Mandal" citext,
    "Area" citext
);

CREATE TABLE "VW_Points_Detail" (
    "User_id" bigint,
    "bp_id" citext NOT NULL,
    "parent_bp_id" citext,
    "sd_year" integer,
    "sd_type" citext,
    "prod_id" integer,
    "sd_Booster_points" citext,
    "sd_Base_points" double precision,
    "sd_Total_points" double precision
);

CREATE TABLE "VW_Points_Master" (
    "pt_year" citext,
    "bp_state" citext,
    "sd_type" citext,
    "pt_type" citext,
    "prod_id" integer,
    "pts" numeric(18,2)
);

CREATE TABLE "VW_Precall_IntComp" (
    "bp_id" citext NOT NULL,
    "pending_complaints" citext,
    "Last_Interaction_date" timestamp,
    "Last_Interacted_with" citext
);

CREATE TABLE "VW_ProfileImages" (
    "RecordID" integer NOT NULL,
    "UserID" citext,
    "img_path" citext,
    "createdBy" citext,
    "createdOn" timestamp,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp
);

CREATE TABLE "VW_RC_App_Field_Values" (
    "Field_Name" citext,
    "Field_Value" citext
);

CREATE TABLE "VW_RC_App_Settings" (
    "user_id" integer NOT NULL,
    "st_id" integer,
    "st_Name" citext,
    "st_Value_1" citext,
    "st_Value_2" citext,
    "st_Value_3" citext
);

CREATE TABLE "VW_RC_User_Master" (
    "User_ID" bigint,
    "Emp_Code" citext,
    "emp_name" citext,
    "emp_mobile_no" citext,
    "emp_emailid" citext,
    "emp_photo" citext,
    "emp_dob" timestamp
);

CREATE TABLE "VW_Retailer_LIQ" (
    "Ret_ID" numeric(18,0) NOT NULL,
    "Retailer_id" citext,
    "New_To_RC" citext,
    "Firm_Name" citext,
    "First_Name" citext,
    "Last_Name" citext,
    "Primary_Mobile" citext,
    "Secondary_Mobile" citext,
    "Telephone" citext,
    "Email" citext,
    "Retailer_DoB" timestamp,
    "Ret_Gender" citext,
    "Shop_Address1" citext,
    "Shop_Address2" citext,
    "Shop_Address3" citext,
    "Shop_Address4" citext,
    "State" citext,
    "District" citext,
    "PINCode" citext,
    "Preferred_Distributor" citext,
    "Preferred_Distributor2" citext,
    "AssignTo" integer,
    "ChequeNo" citext,
    "ChequeDate" timestamp,
    "ChequeAmount" numeric(18,2),
    "BankName" citext,
    "Pesticide_Number" citext,
    "PAN_Number" citext,
    "Ser_Tax_Number" citext,
    "VAT_Number" citext,
    "Annual_Turnover" numeric(18,2),
    "Raltevio_Turnover" numeric(18,2),
    "Shop_Opening_Date" timestamp,
    "Revenue_Category" citext,
    "Contributor_Type" citext,
    "Counter_Type" citext,
    "Existing_Company1" citext,
    "Company1_Annual_Turnover" numeric(18,2),
    "Existing_Company2" citext,
    "Company2_Annual_Turnover" numeric(18,2),
    "Terms_Auth" boolean,
    "Marital_Status" citext,
    "Wed_aniversary" timestamp,
    "Spouse_Name" citext,
    "Spouse_DOB" timestamp,
    "Have_Children" citext,
    "Child1_Name" citext,
    "Child1_Gender" citext,
    "Child1_DOB" timestamp,
    "Child1_Education" citext,
    "Child2_Name" citext,
    "Child2_Gender" citext,
    "Child2_DOB" timestamp,
    "Child2_Education" citext,
    "Child3_Name" citext,
    "Child3_Gender" citext,
    "Child3_DOB" timestamp,
    "Child3_Education" citext,
    "Child4_Name" citext,
    "Child4_Gender" citext,
    "Child4_DOB" timestamp,
    "Child4_Education" citext,
    "Vehicle_Type" citext,
    "Vehicle_Brand" citext,
    "Have_Computer" citext,
    "Computer_Brand" citext,
    "Have_SmartPhone" citext,
    "SmartPhone_Brand" citext,
    "Have_Internet" citext,
    "SIO_Approved" citext,
    "SIO_Approval_Date" timestamp,
    "SD_Approved" citext,
    "SD_Approval_Date" timestamp,
    "Verification_Status" citext,
    "Card_Received" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "Modifiedby" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean,
    "bp_name_type" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "Mode" citext,
    "TerritoryCode" citext
);

CREATE TABLE "VW_Retailer_New" (
    "Ret_ID" numeric(18,0) NOT NULL,
    "Retailer_id" citext,
    "New_To_RC" citext,
    "Firm_Name" citext,
    "First_Name" citext,
    "Last_Name" citext,
    "Primary_Mobile" citext,
    "Secondary_Mobile" citext,
    "Telephone" citext,
    "Email" citext,
    "Retailer_DoB" timestamp,
    "Ret_Gender" citext,
    "Shop_Address1" citext,
    "Shop_Address2" citext,
    "Shop_Address3" citext,
    "Shop_Address4" citext,
    "State" citext,
    "District" citext,
    "PINCode" citext,
    "Preferred_Distributor" citext,
    "Preferred_Distributor2" citext,
    "AssignTo" integer,
    "ChequeNo" citext,
    "ChequeDate" timestamp,
    "ChequeAmount" numeric(18,2),
    "BankName" citext,
    "Pesticide_Number" citext,
    "PAN_Number" citext,
    "Ser_Tax_Number" citext,
    "VAT_Number" citext,
    "Annual_Turnover" numeric(18,2),
    "Raltevio_Turnover" numeric(18,2),
    "Shop_Opening_Date" timestamp,
    "Revenue_Category" citext,
    "Contributor_Type" citext,
    "Counter_Type" citext,
    "Existing_Company1" citext,
    "Company1_Annual_Turnover" numeric(18,2),
    "Existing_Company2" citext,
    "Company2_Annual_Turnover" numeric(18,2),
    "Terms_Auth" boolean,
    "Marital_Status" citext,
    "Wed_aniversary" timestamp,
    "Spouse_Name" citext,
    "Spouse_DOB" timestamp,
    "Have_Children" citext,
    "Child1_Name" citext,
    "Child1_Gender" citext,
    "Child1_DOB" timestamp,
    "Child1_Education" citext,
    "Child2_Name" citext,
    "Child2_Gender" citext,
    "Child2_DOB" timestamp,
    "Child2_Education" citext,
    "Child3_Name" citext,
    "Child3_Gender" citext,
    "Child3_DOB" timestamp,
    "Child3_Education" citext,
    "Child4_Name" citext,
    "Child4_Gender" citext,
    "Child4_DOB" timestamp,
    "Child4_Education" citext,
    "Vehicle_Type" citext,
    "Vehicle_Brand" citext,
    "Have_Computer" citext,
    "Computer_Brand" citext,
    "Have_SmartPhone" citext,
    "SmartPhone_Brand" citext,
    "Have_Internet" citext,
    "SIO_Approved" citext,
    "SIO_Approval_Date" timestamp,
    "SD_Approved" citext,
    "SD_Approval_Date" timestamp,
    "Verification_Status" citext,
    "Card_Received" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "Modifiedby" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean,
    "bp_name_type" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "Mode" citext,
    "TerritoryCode" citext,
    "PesticideValidityDate" timestamp,
    "AadharNumber" citext,
    "ExistingPioneerSeedsRetailer" citext,
    "PioneerParivarMember" citext,
    "BlockMandal" citext,
    "VillageArea" citext,
    "PioneerParivarRetailerID" citext
);

CREATE TABLE "VW_Retailer_Sales_Validation_Master" (
    "Validation_ID" numeric(18,0) NOT NULL,
    "Dist_code" citext,
    "Date" timestamp,
    "Verifier_L1" citext,
    "Verifier_L1_Date" timestamp,
    "L1_Month" timestamp,
    "Verifier_L2" citext,
    "Verifier_L2_Date" timestamp,
    "L2_Month" timestamp,
    "Verifier_L3" citext,
    "Verifier_L3_Date" timestamp,
    "L3_Month" timestamp,
    "Verifier_L4" citext,
    "Verifier_L4_Date" timestamp,
    "L4_Month" timestamp,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean,
    "L2_Reason" citext,
    "L2_Comment" citext,
    "L3_Reason" citext,
    "L3_Comment" citext,
    "L4_Reason" citext,
    "L4_Comment" citext,
    "Mode" citext,
    "TerritoryCode" citext
);

CREATE TABLE "VW_RETAILERS_DETAILS" (
    "Emp_ID" integer NOT NULL,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_card_type" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean
);

CREATE TABLE "VW_Sales_Entry_For" (
    "Allow_Entry" citext
);

CREATE TABLE "VW_Sales_orgn" (
    "bp_id" citext,
    "sales_exec" integer,
    "sales_asm" integer,
    "sales_rsm" integer,
    "sales_rbm" integer,
    "sales_dir" integer,
    "sales_md" integer
);

CREATE TABLE "VW_Sales_Summary" (
    "User_Id" bigint,
    "bp_id" citext,
    "ss_year" integer,
    "ss_month" citext,
    "ss_type" citext,
    "ss_Value" double precision
);

CREATE TABLE "VW_Sales_Validation" (
    "User_ID" bigint,
    "bp_id" citext,
    "sales_entered_till_dt" timestamp,
    "sales_validated_by" citext,
    "sales_validated_by_role" citext,
    "sales_validated_dt" timestamp
);

CREATE TABLE "VW_User_Dashboard" (
    "User_Id" bigint,
    "DB_Component" citext,
    "DB_Component_Type" citext,
    "Value" double precision,
    "Unit" citext
);

CREATE TABLE "VW_Users" (
    "Login_ID" numeric(18,0) NOT NULL,
    "User_password" citext,
    "Users_Id" citext,
    "User_Key" citext,
    "User_Type" citext,
    "RecordStatus" boolean,
    "CreatedBy" citext,
    "CreatedOn" timestamp
);

CREATE TABLE "VW_Visits" (
    "visit_id" integer NOT NULL,
    "visit_input_channel" citext,
    "bp_id" citext,
    "user_id" integer,
    "visit_plan_dt" timestamp,
    "visit_rating_1" citext,
    "visit_rating_2" citext,
    "visit_order_val" numeric(18,2),
    "visit_actual_dt" timestamp,
    "visit_rsch_dt" timestamp,
    "visit_status" citext,
    "Lat" citext,
    "Long" citext
);

CREATE TABLE "VW_Visits_Dashboard" (
    "User_Id" bigint,
    "bp_pareto_flag" citext,
    "Type" citext,
    "VisitType" citext,
    "FinalCount" integer
);

CREATE TABLE "User_DashBoard" (
    "User_Id" bigint,
    "DB_Component" citext,
    "DB_Component_Type" citext,
    "Value" double precision,
    "Unit" citext
);

CREATE TABLE "User_DashBoard_Details" (
    "User_id" bigint,
    "bp_pareto_flag" citext,
    "etqrd_year" integer,
    "etqrd_enroll" integer,
    "etqrd_trans" integer,
    "etqrd_qual" integer,
    "etqrd_redeem" integer
);

CREATE TABLE "veGetPinCode" (
    "Pincode" bigint NOT NULL,
    "Emp_Id" integer NOT NULL
);

CREATE TABLE "sysdiagram" (
    "name" citext,
    "principal_id" integer NOT NULL,
    "diagram_id" integer NOT NULL,
    "version" integer,
    "definition" bytea
);

CREATE TABLE "DemogFileDetail" (
    "DemogID" numeric(18,0) NOT NULL,
    "RetailerID" citext,
    "FileName" citext,
    "TypeOfDemog" citext,
    "FileContent" citext,
    "FileId" integer,
    "CreatedOn" timestamp,
    "DemogStatus" citext,
    "StatusUpdatedOn" timestamp
);

CREATE TABLE "Push_SMS_Details" (
    "SMS_ID" numeric(18,0) NOT NULL,
    "ContactNo" citext,
    "SMS_Text" citext,
    "IsSent" integer,
    "ReceivedDate" timestamp,
    "SentDate" timestamp,
    "URLStatus" citext,
    "EnteredBy" citext,
    "SentFor" citext,
    "LoginID" numeric(18,0),
    "Category" citext
);

CREATE TABLE "Ret_Temp_data" (
    "User_Id" bigint,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_id" citext,
    "bp_loyalty_card_type" citext,
    "bp_Revenue_Classification" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp,
    "bp_lasttrans_dt" timestamp,
    "bp_qual_dt" timestamp,
    "bp_lastredeem_dt" timestamp,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean,
    "bp_data_entry_till" timestamp,
    "bp_data_verified_till" timestamp,
    "bp_data_tobeverified_by" citext
);

CREATE TABLE "VW_bp_collaterals_ProfileImage" (
    "record_id" integer NOT NULL,
    "coll_type" citext,
    "bp_id" citext,
    "coll_url" citext,
    "CreatedOn" timestamp
);

CREATE TABLE "VW_BP_Mapping_SalesEntry" (
    "bp_id" citext,
    "parent_bp_id" citext,
    "TerritoryCode" citext
);

CREATE TABLE "VW_ThreeD_ContestRoundMaster" (
    "Round_ID" integer NOT NULL,
    "Round_Name" citext,
    "StartDate" timestamp,
    "EndDate" timestamp,
    "ProgramId" integer,
    "RecordID" integer NOT NULL
);

CREATE TABLE "VW_ThreeDContestQuestionMaster" (
    "RecordID" integer NOT NULL,
    "QuestionID" integer,
    "QuestionName" citext,
    "ScreenOrder" integer,
    "Weightage" citext,
    "ProgramId" integer
);

CREATE TABLE "VW_ThreeDContestResponse" (
    "RecordID" integer NOT NULL,
    "RetailerID" citext,
    "UserID" citext,
    "ContestRound" integer,
    "AnsQ0" numeric(18,2),
    "AnsQ1" integer,
    "AnsQ2" integer,
    "AnsQ3" integer,
    "AnsQ4" integer,
    "AnsQ5" integer,
    "image_URL" citext,
    "CreatedOn" timestamp,
    "Lat" citext,
    "Long" citext,
    "Liquidation" numeric(18,2),
    "ProgramId" integer
);

CREATE TABLE "VW_BP_RET_THREE_D_CONTEST" (
    "User_Id" bigint,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_id" citext,
    "bp_loyalty_card_type" citext,
    "bp_Revenue_Classification" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp,
    "bp_lasttrans_dt" timestamp,
    "bp_qual_dt" timestamp,
    "bp_lastredeem_dt" timestamp,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean,
    "bp_data_entry_till" timestamp,
    "bp_data_verified_till" timestamp,
    "bp_data_tobeverified_by" citext,
    "ThreeDContest" boolean,
    "ProgramId" integer
);

CREATE TABLE "VW_PB_RetailerEnrollment_MobileApp" (
    "RecordID" bigint NOT NULL,
    "Retailer_ID" citext,
    "EnrollmentRequestXML" citext,
    "EnrollmentResponseXML" citext,
    "Token" citext,
    "LoyCardNumber" citext,
    "EnrollmentCode" citext,
    "EnrollmentMessage" citext,
    "StitchRequstXML" citext,
    "StitchResponeXML" citext,
    "StitchCode" citext,
    "StitchMessage" citext,
    "CreatedOn" timestamp,
    "Createdby" citext,
    "Channel" citext
);

CREATE TABLE "VW_PB_RetailerEnrollmentForPBAccountBalance" (
    "RecordID" bigint NOT NULL,
    "Retailer_ID" citext,
    "EnrollmentRequestXML" citext,
    "EnrollmentResponseXML" citext,
    "Token" citext,
    "LoyCardNumber" citext,
    "EnrollmentCode" citext,
    "EnrollmentMessage" citext,
    "StitchRequstXML" citext,
    "StitchResponeXML" citext,
    "StitchCode" citext,
    "StitchMessage" citext,
    "CreatedOn" timestamp,
    "Createdby" citext,
    "Channel" citext
);

CREATE TABLE "VW_PB_RetailerProfileUpdate" (
    "RecordID" bigint NOT NULL,
    "Retailer_ID" citext,
    "ProfileUpdateRequestXML" citext,
    "ProfileUpdateResponseXML" citext,
    "ProfileUpdateCode" citext,
    "ProfileUpdateMessage" citext,
    "CreatedOn" timestamp,
    "Createdby" citext,
    "Channel" citext,
    "GroupID" uuid
);

CREATE TABLE "VW_RC_Parivaar_RetailerIdentification" (
    "ID" integer NOT NULL,
    "RC_RetailerId" citext,
    "Parivaar_RetailerId" citext,
    "PartOfBoth" citext,
    "RC_MobileNo" citext,
    "Parivaar_MobileNo" citext,
    "Source" citext,
    "AgentInteraction" citext,
    "CustConfirmed" citext,
    "Remarks" citext,
    "ModuleName" citext,
    "CreatedOn" timestamp,
    "CreatedBy" citext,
    "ModifiedOn" timestamp,
    "ModifiedBy" citext,
    "CreatedByPortal" citext,
    "ModifiedByPortal" citext
);

CREATE TABLE "VW_Retailer_Documents" (
    "Doc_Id" integer NOT NULL,
    "Verified_ID" integer NOT NULL,
    "Retailer_ID" citext,
    "Doc_Path" citext,
    "Created_By" citext,
    "Created_Date" timestamp NOT NULL,
    "Doc_type" citext,
    "Upload_Source" citext
);

CREATE TABLE "VW_Retailer_LIQ_bakup" (
    "Ret_ID" numeric(18,0) NOT NULL,
    "Retailer_id" citext,
    "New_To_RC" citext,
    "Firm_Name" citext,
    "First_Name" citext,
    "Last_Name" citext,
    "Primary_Mobile" citext,
    "Secondary_Mobile" citext,
    "Telephone" citext,
    "Email" citext,
    "Retailer_DoB" timestamp,
    "Ret_Gender" citext,
    "Shop_Address1" citext,
    "Shop_Address2" citext,
    "Shop_Address3" citext,
    "Shop_Address4" citext,
    "State" citext,
    "District" citext,
    "PINCode" citext,
    "Preferred_Distributor" citext,
    "Preferred_Distributor2" citext,
    "AssignTo" integer,
    "ChequeNo" citext,
    "ChequeDate" timestamp,
    "ChequeAmount" numeric(18,2),
    "BankName" citext,
    "Pesticide_Number" citext,
    "PAN_Number" citext,
    "Ser_Tax_Number" citext,
    "VAT_Number" citext,
    "Annual_Turnover" numeric(18,2),
    "Raltevio_Turnover" numeric(18,2),
    "Shop_Opening_Date" timestamp,
    "Revenue_Category" citext,
    "Contributor_Type" citext,
    "Counter_Type" citext,
    "Existing_Company1" citext,
    "Company1_Annual_Turnover" numeric(18,2),
    "Existing_Company2" citext,
    "Company2_Annual_Turnover" numeric(18,2),
    "Terms_Auth" boolean,
    "Marital_Status" citext,
    "Wed_aniversary" timestamp,
    "Spouse_Name" citext,
    "Spouse_DOB" timestamp,
    "Have_Children" citext,
    "Child1_Name" citext,
    "Child1_Gender" citext,
    "Child1_DOB" timestamp,
    "Child1_Education" citext,
    "Child2_Name" citext,
    "Child2_Gender" citext,
    "Child2_DOB" timestamp,
    "Child2_Education" citext,
    "Child3_Name" citext,
    "Child3_Gender" citext,
    "Child3_DOB" timestamp,
    "Child3_Education" citext,
    "Child4_Name" citext,
    "Child4_Gender" citext,
    "Child4_DOB" timestamp,
    "Child4_Education" citext,
    "Vehicle_Type" citext,
    "Vehicle_Brand" citext,
    "Have_Computer" citext,
    "Computer_Brand" citext,
    "Have_SmartPhone" citext,
    "SmartPhone_Brand" citext,
    "Have_Internet" citext,
    "SIO_Approved" citext,
    "SIO_Approval_Date" timestamp,
    "SD_Approved" citext,
    "SD_Approval_Date" timestamp,
    "Verification_Status" citext,
    "Card_Received" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "Modifiedby" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean,
    "bp_name_type" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "Mode" citext,
    "TerritoryCode" citext
);

CREATE TABLE "VW_Retailer_PB_ProfileUpdate_Mobile_Log_NotSentToPB" (
    "RecordID" integer NOT NULL,
    "Retailer_ID" citext,
    "Old_Primary_MobileNo" citext,
    "New_Primary_MobileNo" citext,
    "Channel" citext,
    "CreatedOn" timestamp,
    "CreatedBy" citext
);

CREATE TABLE "VW_RetailerPointsDetails" (
    "RecordID" numeric(18,0) NOT NULL,
    "RetailerID" citext,
    "Full_Name" citext,
    "Email" citext,
    "Mobile_No" citext,
    "PinCode" citext,
    "City" citext,
    "State" citext,
    "CardNo" citext,
    "SD" citext,
    "RaltevioPoints" numeric(18,2),
    "NetWorkPoints" numeric(18,2),
    "TotalEarnPoints" numeric(18,2),
    "TotalBurnPoints" numeric(18,2),
    "BalancePoints" numeric(18,2),
    "Burn_under_process" numeric(18,2),
    "Earn_under_process" numeric(18,2),
    "BalanceTill" timestamp,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp,
    "Earn_Lanvolix_Seed" numeric(18,2),
    "redeemed_Network_partners" numeric(18,2),
    "redeemed_Lanvolix" numeric(18,2),
    "Point_balance_lanvolix" numeric(18,2),
    "RetailerType" citext,
    "SeedRetailerId" citext,
    "Card_Status" citext
);

CREATE TABLE "VW_Super_Distributor" (
    "sd_id" citext,
    "sd_name" citext,
    "ContactPerson" citext,
    "PrimaryMobileNumber" citext,
    "SecondaryMobileNumber" citext,
    "Email" citext,
    "PB_PromotionCode" citext,
    "LMID" citext,
    "LTID" citext,
    "ParentLMID" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean,
    "Identity_flag" boolean,
    "PB_PromotionalId" citext,
    "PrivateKey" citext,
    "PartnerAuthKey" citext,
    "BillingReportEmailId" citext
);

CREATE TABLE "VW_ThreeDContestRetailers" (
    "User_Id" integer NOT NULL,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_id" citext,
    "bp_loyalty_card_type" citext,
    "bp_Revenue_Classification" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp NOT NULL,
    "bp_lasttrans_dt" citext,
    "bp_qual_dt" citext,
    "bp_lastredeem_dt" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean,
    "bp_data_entry_till" citext,
    "bp_data_verified_till" citext,
    "bp_data_tobeverified_by" citext,
    "ProgramId" integer NOT NULL
);

CREATE TABLE "VW_ThreeDContestSubTerrititory" (
    "RecordID" integer NOT NULL,
    "SubTerritoryCode" citext,
    "RecordStatus" boolean,
    "ProgramId" integer NOT NULL
);

CREATE TABLE "VW_upld_CardDispatchDetail" (
    "Record_ID" numeric(18,0) NOT NULL,
    "SR_No" integer,
    "Retailer_id" citext,
    "Month" citext,
    "TypeOfCase" citext,
    "Date" citext,
    "Vendor" citext,
    "Courier" citext,
    "Customer_Name" citext,
    "Mobile_No" citext,
    "City" citext,
    "Pincode" bigint,
    "CardNo" citext,
    "Ref_No" citext,
    "LOT" citext,
    "PromoCode" citext,
    "File_Name" citext,
    "AWB_No" citext,
    "DispatchDate" citext,
    "STS" citext,
    "DelDate" citext,
    "RecdBy" citext,
    "RTODate" citext,
    "RTOReason" citext,
    "STSRecdDate" citext,
    "RETAIL_ID" citext,
    "CreatedDate" timestamp,
    "ModifiedDate" timestamp,
    "Status" boolean,
    "CreatedBy" citext,
    "DelDate_Calling" timestamp
);

CREATE TABLE "WV_Users" (
    "Login_ID" numeric(18,0) NOT NULL,
    "Users_Id" citext,
    "User_Password" citext,
    "User_Key" citext,
    "User_Type" citext,
    "RecordStatus" boolean,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp
);

CREATE TABLE "VW_MarketingTools" (
    "Id" integer NOT NULL,
    "DocumentName" citext,
    "IsActive" boolean,
    "CreatedOn" timestamp,
    "CreatedBy" citext,
    "ModifiedOn" timestamp,
    "ModifiedBy" citext,
    "DocumentUrl" citext,
    "DocumentSize" citext,
    "StartDate" timestamp,
    "EndDate" timestamp
);

CREATE TABLE "VW_SplashImages" (
    "Id" integer NOT NULL,
    "Name" citext,
    "IsActive" boolean,
    "CreatedOn" timestamp,
    "CreatedBy" citext,
    "ModifiedOn" timestamp,
    "ModifiedBy" citext,
    "ImageUrl" citext
);

CREATE TABLE "VW_GetRootID" (
    "Retailer_id" citext,
    "RootsID" citext,
    "CPRetailerID" citext,
    "SeedRetailerID" citext,
    "LOB" citext,
    "Date" timestamp
);

CREATE TABLE "VW_Retailer_Volume" (
    "RecordID" integer NOT NULL,
    "Retailer_id" citext,
    "Volume_type" citext,
    "Product_name" citext,
    "Product_Quantity" numeric(18,2),
    "CreatedOn" timestamp,
    "CreatedBy" citext,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp
);

CREATE TABLE "VW_Pending_tasks_Retailer_Master" (
    "Emp_ID" integer NOT NULL,
    "User_ID" bigint,
    "pt_Profile_approval" integer,
    "pt_sales_entry" integer,
    "pt_sales_validation" integer,
    "pt_complaints" integer,
    "pt_interactions" integer,
    "pt_upcoming_visits" integer,
    "pt_greetings" integer
);

CREATE TABLE "VW_bp_collaterals" (
    "record_id" integer NOT NULL,
    "bp_id" citext,
    "Coll_Channel" citext,
    "bp_Coll_date" timestamp,
    "coll_type" citext,
    "coll_status" citext,
    "coll_url" citext,
    "Coll_details" citext,
    "CreatedOn" timestamp,
    "pre_request" citext,
    "ModifiedOn" timestamp,
    "ModifiedBy" citext
);

CREATE TABLE "VW_CRMRetailer" (
    "Ret_ID" numeric(18,0) NOT NULL,
    "Retailer_id" citext,
    "New_To_RC" citext,
    "Firm_Name" citext,
    "First_Name" citext,
    "Last_Name" citext,
    "Primary_Mobile" citext,
    "Secondary_Mobile" citext,
    "Telephone" citext,
    "Email" citext,
    "Retailer_DoB" timestamp,
    "Ret_Gender" citext,
    "Shop_Address1" citext,
    "Shop_Address2" citext,
    "Shop_Address3" citext,
    "Shop_Address4" citext,
    "State" citext,
    "District" citext,
    "PINCode" citext,
    "Preferred_Distributor" citext,
    "Preferred_Distributor2" citext,
    "AssignTo" integer NOT NULL,
    "ChequeNo" citext,
    "ChequeDate" timestamp,
    "ChequeAmount" numeric(18,2),
    "BankName" citext,
    "Pesticide_Number" citext,
    "PAN_Number" citext,
    "Ser_Tax_Number" citext,
    "VAT_Number" citext,
    "Annual_Turnover" numeric(18,2),
    "Raltevio_Turnover" numeric(18,2) NOT NULL,
    "Shop_Opening_Date" timestamp,
    "Revenue_Category" citext,
    "Contributor_Type" citext,
    "Counter_Type" citext,
    "Existing_Company1" citext,
    "Company1_Annual_Turnover" numeric(18,2) NOT NULL,
    "Existing_Company2" citext,
    "Company2_Annual_Turnover" numeric(18,2) NOT NULL,
    "Terms_Auth" boolean,
    "Marital_Status" citext,
    "Wed_aniversary" timestamp,
    "Spouse_Name" citext,
    "Spouse_DOB" timestamp,
    "SIO_Approved" citext,
    "SIO_Approval_Date" timestamp,
    "SD_Approved" citext,
    "SD_Approval_Date" timestamp,
    "Verification_Status" citext,
    "Card_Received" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "Modifiedby" citext,
    "ModifiedOn" timestamp,
    "RecordStatus" boolean,
    "TempId" citext,
    "bp_name_type" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "Contribution_Tag_2014" citext,
    "Contribution_Tag_2015" citext,
    "SubTerritoryCode" citext,
    "Identity_flag" boolean,
    "PesticideValidityDate" timestamp,
    "AadharNumber" citext,
    "ExistingPioneerSeedsRetailer" citext,
    "PioneerParivarMember" citext,
    "BlockMandal" citext,
    "VillageArea" citext,
    "PioneerParivarRetailerID" citext,
    "IsDocumentRejected" boolean,
    "DocumentRejectionReason" citext,
    "LOB" citext,
    "CardNo_CP" citext,
    "CardNo_SEEDS" citext,
    "EXISTING_PAYBACK_CARDNO" citext,
    "NewROOTS_ID" citext,
    "OldCP_ID" citext,
    "OldSeeds_ID" citext,
    "SEEDSubTerritoryCode" citext
);

CREATE TABLE "VW_Retailer" (
    "Ret_ID" numeric(18,0) NOT NULL,
    "Retailer_id" citext,
    "New_To_RC" citext,
    "Firm_Name" citext,
    "First_Name" citext,
    "Last_Name" citext,
    "Primary_Mobile" citext,
    "Secondary_Mobile" citext,
    "Telephone" citext,
    "Email" citext,
    "Retailer_DoB" date,
    "Ret_Gender" citext,
    "Shop_Address1" citext,
    "Shop_Address2" citext,
    "Shop_Address3" citext,
    "Shop_Address4" citext,
    "State" citext,
    "District" citext,
    "PINCode" citext,
    "Preferred_Distributor" citext,
    "Preferred_Distributor2" citext,
    "AssignTo" integer NOT NULL,
    "ChequeNo" citext,
    "ChequeDate" date,
    "ChequeAmount" numeric(18,2),
    "BankName" citext,
    "Pesticide_Number" citext,
    "PAN_Number" citext,
    "Ser_Tax_Number" citext,
    "VAT_Number" citext,
    "Annual_Turnover" numeric(18,2),
    "Raltevio_Turnover" numeric(18,2) NOT NULL,
    "Shop_Opening_Date" timestamp,
    "Revenue_Category" citext,
    "Contributor_Type" citext,
    "Counter_Type" citext,
    "Existing_Company1" citext,
    "Company1_Annual_Turnover" numeric(18,2) NOT NULL,
    "Existing_Company2" citext,
    "Company2_Annual_Turnover" numeric(18,2) NOT NULL,
    "Terms_Auth" boolean,
    "Marital_Status" citext,
    "Wed_aniversary" date,
    "Spouse_Name" citext,
    "Spouse_DOB" date,
    "SIO_Approved" citext,
    "SIO_Approval_Date" timestamp,
    "SD_Approved" citext,
    "SD_Approval_Date" timestamp,
    "Verification_Status" citext,
    "Card_Received" citext,
    "CreatedBy" citext,
    "CreatedOn" date,
    "Modifiedby" citext,
    "ModifiedOn" date,
    "RecordStatus" boolean,
    "bp_name_type" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "TerritoryCode" citext,
    "PesticideValidityDate" date,
    "AadharNumber" citext,
    "ExistingPioneerSeedsRetailer" citext,
    "PioneerParivarMember" citext,
    "BlockMandal" citext,
    "VillageArea" citext,
    "PioneerParivarRetailerID" citext
);

CREATE TABLE "VW_DocumentDetails" (
    "RecordID" numeric(18,0) NOT NULL,
    "Type" citext,
    "URL" citext,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "DocumentName" citext
);

CREATE TABLE "VW_Retailer_CardPoints" (
    "RetailerID" citext NOT NULL,
    "CardNo" citext NOT NULL,
    "PrincipalClassifier" integer NOT NULL,
    "SendLoyCardNo" citext,
    "TableName" citext NOT NULL
);

CREATE TABLE "WV_Notifications" (
    "User_ID" bigint NOT NULL,
    "Emp_Code" citext,
    "Notification_type" citext,
    "Notification_Datetime" timestamp,
    "Notifications" citext
);

CREATE TABLE "VW_Retailer_History" (
    "RecordID" numeric(18,0) NOT NULL,
    "Retailer_id" citext,
    "Firm_Name" citext,
    "First_Name" citext,
    "Last_Name" citext,
    "Primary_Mobile" citext,
    "Secondary_Mobile" citext,
    "Telephone" citext,
    "Email" citext,
    "Ret_Gender" citext,
    "Address" citext,
    "State" citext,
    "District" citext,
    "PINCode" citext,
    "Preferred_Distributor" citext,
    "Preferred_Distributor2" citext,
    "AssignTo" citext,
    "Updation_Time" timestamp,
    "Retailer_DoB" date,
    "Shop_Address2" citext,
    "Pesticide_Number" citext,
    "PAN_Number" citext,
    "Annual_Turnover" numeric(18,2),
    "Counter_Type" citext,
    "Terms_Auth" boolean,
    "Marital_Status" citext,
    "Wed_aniversary" date,
    "PesticideValidityDate" date,
    "AadharNumber" citext,
    "ExistingPioneerSeedsRetailer" citext,
    "PioneerParivarMember" citext,
    "BlockMandal" citext,
    "VillageArea" citext,
    "PioneerParivarRetailerID" citext,
    "Mode" citext,
    "Contributor_Type" citext,
    "LOB" citext,
    "Seed_Licence_No" citext,
    "Seed_Licence_Expiry" date,
    "Govt_Proof" integer,
    "Identity_Number" citext,
    "Existing_Dist_Other_Company" citext,
    "bp_lati" citext,
    "bp_long" citext,
    "Verification_Code" integer,
    "CP_SubTerritoryCode" citext,
    "SEED_SubTerritoryCode" citext,
    "Old_SEED_RetailerId" citext,
    "Old_CP_RetailerId" citext,
    "Retailer_Status" citext,
    "MU_Code" citext,
    "SEED_Pref_Dist1" citext,
    "SEED_Pref_Dist2" citext,
    "SEED_Pref_Dist3" citext,
    "GooglePayNo" citext,
    "UPI_TYPE_firm" integer,
    "UPI_TYPE_Personal" integer,
    "UPI_ID_firm" citext,
    "UPI_ID_personal" citext
);

CREATE TABLE "VW_upld_RetailerContributorType" (
    "Record_ID" bigint NOT NULL,
    "Retailer_ID" citext,
    "Year" integer NOT NULL,
    "Contributor_Type" citext,
    "CreatedDate" timestamp,
    "ModifiedDate" timestamp,
    "Status" boolean,
    "CounterTagUpdatedDate" timestamp,
    "CounterTagUpdatedThrough" citext
);

CREATE TABLE "VW_BP_RET_DISPLAY_CONTEST" (
    "User_Id" bigint,
    "bp_id" citext,
    "bp_owner_name" citext,
    "bp_name" citext,
    "bp_name_type" citext,
    "bp_loyalty_id" citext,
    "bp_loyalty_card_type" citext,
    "bp_Revenue_Classification" citext,
    "bp_add1" citext,
    "bp_add2" citext,
    "bp_state" citext,
    "bp_rmn" citext,
    "bp_phone2" citext,
    "bp_cat" citext,
    "bp_pareto_flag" citext,
    "bp_enroll_dt" timestamp,
    "bp_lasttrans_dt" timestamp,
    "bp_qual_dt" timestamp,
    "bp_lastredeem_dt" timestamp,
    "bp_lati" citext,
    "bp_long" citext,
    "bp_status" boolean,
    "bp_data_entry_till" timestamp,
    "bp_data_verified_till" timestamp,
    "bp_data_tobeverified_by" citext,
    "ThreeDContest" boolean,
    "ProgramId" integer
);

CREATE TABLE "VW_Retailer_Points_V2" (
    "RetailerId" citext,
    "BalanceTill" citext,
    "RaltevioPoints" bigint,
    "NetWorkPoints" bigint,
    "TotalEarnPoints" bigint,
    "TotalBurnPoints" bigint,
    "BalancePoints" bigint,
    "Points" numeric(18,2) NOT NULL,
    "PointsExpiryDate" citext,
    "Earn_Lanvolix_Seed" numeric(18,2),
    "redeemed_Network_partners" numeric(18,2),
    "TotalAvailableLanvolix" numeric(18,2),
    "redeemed_Lanvolix" numeric(18,2),
    "TableName" citext,
    "Card_Status" citext
);

CREATE TABLE "VW_Dist_Mapping_New" (
    "User_ID" citext,
    "bp_id" citext,
    "verified_till" citext,
    "Validation_ID" numeric(18,0),
    "TerritoryCode" integer NOT NULL
);

CREATE TABLE "VW_Dist_Mapping_New_1" (
    "User_ID" citext,
    "bp_id" citext,
    "verified_till" citext,
    "Validation_ID" numeric(18,0) NOT NULL,
    "TerritoryCode" integer NOT NULL
);

CREATE TABLE "VW_Region" (
    "Region_Code" integer NOT NULL,
    "Region_Name" citext NOT NULL,
    "Zone_Code" integer NOT NULL,
    "State" citext
);

CREATE TABLE "VW_Territory" (
    "Territory_Code" integer NOT NULL,
    "Sales_Responsible_Code" integer NOT NULL,
    "Sales_Responsible_Name" citext,
    "Region_Code" integer NOT NULL
);

CREATE TABLE "VW_Login_Master" (
    "user_id" bigint,
    "emp_code" citext,
    "emp_name" citext,
    "emp_mobile_no" citext,
    "emp_fname" citext,
    "emp_lname" citext,
    "emp_level" citext,
    "emp_emailid" citext,
    "emp_status" boolean,
    "emp_reportsto" citext,
    "RC_Emp_ID" bigint NOT NULL,
    "RC_Login_ID" citext,
    "emp_state" citext,
    "emp_password" citext,
    "emp_Level_id" integer
);

CREATE TABLE "VW_Product" (
    "prod_id" integer NOT NULL,
    "prod_name" citext,
    "Prod_company" citext,
    "UOM" citext,
    "prod_status" boolean,
    "ScanQty" numeric(18,2),
    "TotalQty" numeric(18,2)
);

CREATE TABLE "VW_Retailer_Sales" (
    "Retailer_Sales_ID" numeric(18,0) NOT NULL,
    "Dis_code" citext,
    "RetailerId" citext,
    "Date" timestamp NOT NULL,
    "ProductId" numeric(18,0) NOT NULL,
    "Quntity" double precision,
    "InputQty" double precision,
    "ScanQty" double precision,
    "CreatedBy" citext,
    "CreatedOn" timestamp,
    "ModifiedBy" citext,
    "ModifiedOn" timestamp,
    "Data_Entry_Method" citext,
    "RecordStatus" boolean NOT NULL
);

CREATE TABLE "VW_Sales_Detail" (
    "User_ID" integer NOT NULL,
    "bp_id" citext,
    "parent_bp_id" citext,
    "sd_year" integer NOT NULL,
    "sd_month" citext,
    "sd_type" citext,
    "prod_id" integer NOT NULL,
    "sd_Qty" integer,
    "sd_revenue" integer NOT NULL
);

CREATE TABLE "VW_Points" (
    "RecordID" numeric(18,0) NOT NULL,
    "bp_id" citext,
    "pts_as_on_date" date,
    "pts_RalteVio" numeric(18,2),
    "pts_network" numeric(18,2),
    "pts_redeemed" numeric(18,2),
    "pts_balance" numeric(18,2),
    "pts_item_redeemed" citext,
    "pts_prov" double precision,
    "pts_item_eligiblefor" citext,
    "pts_item_wishlist" citext
);
