-- EVVOZO seed data: the rows the code assumes. Load after schema.sql.
-- INSERT IGNORE with explicit keys: re-running the file adds nothing twice and keeps any later edits.
--
-- Administrator login:  username "admin"  /  password "admin"  (change it after the first login).
-- Users.Username and Users.Password both store Utils.getMd5Hash(value): lower-case hex MD5 of the
-- text (UsersEntity.username/password setters hash; authenticate() hashes the typed username and
-- password the same way). MD5("admin") = 21232f297a57a5a743894a0e4a801fc3.

SET NAMES utf8mb4;

-- Group types: ids = EVVOZO.Bll.enGroupTypes (Enums/Enum_enGroupTypes.cs), name = enum member name.
INSERT IGNORE INTO `GroupTypes` (`GroupTypeID`, `GroupName`) VALUES
  (1,  'department'),
  (2,  'jobTitle'),
  (3,  'site'),
  (4,  'userGroup'),
  (5,  'category'),
  (6,  'categoryValue'),
  (7,  'departmentGroup'),
  (8,  'reviewerGroup'),
  (9,  'approverGroup'),
  (10, 'globalDepartment'),
  (11, 'globalReviewer'),
  (12, 'globalApprover'),
  (13, 'globalUserGroup'),
  (14, 'documentGroup');

-- One site (GroupTypeID 3) and one department (GroupTypeID 1).
INSERT IGNORE INTO `Groups` (`GroupID`, `GroupName`, `GroupTypeID`, `ListOrder`, `Deleted`, `Archived`, `Inactive`) VALUES
  (1, 'Main Site',      3, 1, 0, 0, 0),
  (2, 'Administration', 1, 1, 0, 0, 0);

-- Department 2 belongs to site 1 (DepartmentEntity.site: ChildGroupID = department, ParentGroupTypeID = site).
INSERT IGNORE INTO `xGroupsGroups` (`ChildGroupID`, `ChildGroupTypeID`, `ParentGroupID`, `ParentGroupTypeID`, `OccuredDateTime`) VALUES
  (2, 1, 1, 3, UTC_TIMESTAMP());

-- Administrator (UserID 1; the login page also instantiates UsersEntity(1)).
INSERT IGNORE INTO `Users`
  (`UserID`, `FirstName`, `LastName`, `Email`, `Username`, `Password`,
   `Deleted`, `Archived`, `Inactive`, `Lockout`, `FailedLoginCt`, `IsLoggedIn`, `ManualInput`,
   `IsDocumentOwner`, `IsReviewer`, `IsApprover`, `AlwaysReviewer`, `AlwaysApprover`, `TitleChanged`,
   `TimeZone`)
VALUES
  (1, 'System', 'Administrator', 'admin@localhost',
   '21232f297a57a5a743894a0e4a801fc3', '21232f297a57a5a743894a0e4a801fc3',
   0, 0, 0, 0, 0, 0, 1,
   1, 1, 1, 0, 0, 0,
   'America/New_York');

-- Home department (UsersEntity.department: xUsersGroups UserID + GroupTypeID 1; save() writes Type 'homedept').
INSERT IGNORE INTO `xUsersGroups` (`UserID`, `GroupID`, `GroupTypeID`, `Type`, `OccuredDateTime`) VALUES
  (1, 2, 1, 'homedept', UTC_TIMESTAMP());

-- Every permission code of Constants.getUserPermission. UsersEntity.hasPermission(p) compares the code
-- exactly (C# ==, lower case) and ignores GroupID; GroupID NULL = all sites
-- (UsersCollection.loadDataByPermission(code, null) -> "GroupID IS NULL"; PropertyTree "GroupID IS NULL").
INSERT IGNORE INTO `xUsersPermissions` (`UserPermissionID`, `UserID`, `PermissionCode`, `GroupID`) VALUES
  (1, 1, 'dca',      NULL),
  (2, 1, 'hr',       NULL),
  (3, 1, 'it',       NULL),
  (4, 1, 'cat',      NULL),
  (5, 1, 'template', NULL),
  (6, 1, 'archived', NULL),
  (7, 1, 'allsites', NULL);

-- Settings: SettingValue = UrlEncode(PHP-serialize(value)) (SettingsEntity.settingValue). The values
-- below contain no '+' or '%', so UrlDecode leaves them unchanged.
--   s:<len>:"<text>";  -> string  (read as (string)setting.settingValue, then int/bool.TryParse)
--   b:0; / b:1;        -> bool    (read as (bool)setting.settingValue)
INSERT IGNORE INTO `Settings` (`SettingName`, `SettingValue`) VALUES
  -- login (Constants.getLoginSettingName; UsersEntity.authenticate)
  ('Num of Login Attempts',                   's:1:"3";'),
  ('Time Between Login Re-Attempts',          's:1:"1";'),
  ('Log Login Attempts',                      's:4:"true";'),
  ('Lockout Timeout',                         's:1:"0";'),
  -- general (Constants.getDBSettingName)
  ('Business Title',                          's:6:"EVVOZO";'),
  ('Show All Items in Arrangement List',      'b:0;'),
  ('Show Document Count in Arrangement List', 'b:1;'),
  ('Warn X Months before Due for Review',     's:1:"1";'),
  -- user import (Constants.getUserImportSettingName; UserImportSync.notifySyncResults mails the report here)
  ('User Import Notify Email',                's:15:"admin@localhost";');
