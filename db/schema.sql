-- EVVOZO database schema for MariaDB 10.11 / MySQL (dbType "mysql", MySql.Data 8.0.31)
--
-- Derived from the SQL strings and generated DAL classes.
-- Conventions (they matter for the generated C# code):
--   * Table names are case-sensitive on Linux (lower_case_table_names=0): keep the exact case.
--   * C# int      -> INT (signed; UNSIGNED/BIGINT come back as UInt32/Int64 and break (int) unboxing)
--     C# bool     -> TINYINT(1) (MySql.Data returns Boolean; BIT(1) would come back as UInt64)
--     C# DateTime?-> DATETIME (never store zero dates, use NULL)
--     C# string   -> VARCHAR(255), or TEXT/MEDIUMTEXT for long values (never CHAR(36): it maps to Guid)
--     C# byte[]   -> LONGBLOB
--     Messages.Deleted/Unread and LoginLog.Success are C# int -> INT, not TINYINT(1).
--   * Every non-key column is NULL-able (DEFAULT NULL): the DAL inserts only the changed columns,
--     and "false" filters are written as (col=0 or col is null).
--   * No foreign-key constraints (the code inserts partial rows and deletes in arbitrary order).
--   * The database itself is created by the installer; this file does not select one.

SET NAMES utf8mb4;

-- ---------------------------------------------------------------------------------------------
-- Base tables
-- ---------------------------------------------------------------------------------------------

CREATE TABLE IF NOT EXISTS `adFieldSetup` (
  `FieldID`        INT NOT NULL AUTO_INCREMENT,
  `AdFieldName`    VARCHAR(255) NULL DEFAULT NULL,
  `AdFilter`       TEXT NULL DEFAULT NULL,
  `IgnoreOnImport` TINYINT(1) NULL DEFAULT NULL,
  `PpmFieldName`   VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`FieldID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `Answers` (
  `AnswerID`   INT NOT NULL AUTO_INCREMENT,
  `AnswerText` TEXT NULL DEFAULT NULL,
  `IsCorrect`  TINYINT(1) NULL DEFAULT NULL,
  `QuestionID` INT NULL DEFAULT NULL,
  PRIMARY KEY (`AnswerID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `AttachedFileData` (
  `AttachedFileID` INT NOT NULL,
  `SegmentID`      INT NOT NULL,
  `Data`           LONGBLOB NULL DEFAULT NULL,
  PRIMARY KEY (`AttachedFileID`, `SegmentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `AttachedFiles` (
  `AttachedFileID`  INT NOT NULL AUTO_INCREMENT,
  `DataFilename`    VARCHAR(255) NULL DEFAULT NULL,
  `DataFilenameExt` VARCHAR(255) NULL DEFAULT NULL,
  `DataLength`      VARCHAR(255) NULL DEFAULT NULL,  -- C# string, not a number
  `DataType`        VARCHAR(255) NULL DEFAULT NULL,
  `DateSubmit`      DATETIME NULL DEFAULT NULL,
  `Description`     TEXT NULL DEFAULT NULL,
  `DocumentID`      INT NULL DEFAULT NULL,
  `UseFileForData`  TINYINT(1) NULL DEFAULT NULL,
  `UserFileName`    VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`AttachedFileID`),
  KEY `IX_AttachedFiles_DocumentID` (`DocumentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `CustomArrangeBy` (
  `CustomArrangeByID` INT NOT NULL AUTO_INCREMENT,
  `GivenName`         VARCHAR(255) NULL DEFAULT NULL,
  `Level1`            VARCHAR(255) NULL DEFAULT NULL,
  `Level2`            VARCHAR(255) NULL DEFAULT NULL,
  `Level3`            VARCHAR(255) NULL DEFAULT NULL,
  `UserID`            INT NULL DEFAULT NULL,
  PRIMARY KEY (`CustomArrangeByID`),
  KEY `IX_CustomArrangeBy_UserID` (`UserID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `DocumentData` (
  `DocumentID` INT NOT NULL,
  `SegmentID`  INT NOT NULL,
  `Data`       LONGBLOB NULL DEFAULT NULL,
  PRIMARY KEY (`DocumentID`, `SegmentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `DocumentLocks` (
  `DocumentID`     INT NOT NULL,
  `LockReason`     TEXT NULL DEFAULT NULL,
  `UpdateDateTime` DATETIME NULL DEFAULT NULL,
  `UserID`         INT NULL DEFAULT NULL,
  PRIMARY KEY (`DocumentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `Documents` (
  `DocumentID`            INT NOT NULL AUTO_INCREMENT,
  `Archived`              TINYINT(1) NULL DEFAULT NULL,
  `CheckedOutDateTime`    DATETIME NULL DEFAULT NULL,
  `CheckedOutType`        VARCHAR(255) NULL DEFAULT NULL,
  `CheckedOutUserID`      INT NULL DEFAULT NULL,
  `CreatedByUserID`       INT NULL DEFAULT NULL,
  `CurrentProcessLevel`   INT NULL DEFAULT NULL,
  `DataFilename`          VARCHAR(255) NULL DEFAULT NULL,
  `DataFilenameExt`       VARCHAR(255) NULL DEFAULT NULL,
  `DataIsPopulated`       TINYINT(1) NULL DEFAULT NULL,
  `DataLength`            VARCHAR(255) NULL DEFAULT NULL,  -- C# string, not a number
  `DataText`              MEDIUMTEXT NULL DEFAULT NULL,
  `DataType`              VARCHAR(255) NULL DEFAULT NULL,
  `DateApproved`          DATETIME NULL DEFAULT NULL,
  `DateArchived`          DATETIME NULL DEFAULT NULL,
  `DateCreated`           DATETIME NULL DEFAULT NULL,
  `DateExpire`            DATETIME NULL DEFAULT NULL,
  `DateStateChanged`      DATETIME NULL DEFAULT NULL,
  `DateSubmit`            DATETIME NULL DEFAULT NULL,
  `Deleted`               TINYINT(1) NULL DEFAULT NULL,
  `EffectiveDate`         DATETIME NULL DEFAULT NULL,
  `Inactive`              TINYINT(1) NULL DEFAULT NULL,
  `InternalProcessNumber` INT NULL DEFAULT NULL,
  `IsJTDeptSpecific`      TINYINT(1) NULL DEFAULT NULL,
  `IsTemplate`            TINYINT(1) NULL DEFAULT NULL,
  `Keywords`              TEXT NULL DEFAULT NULL,
  `OwnerUserID`           INT NULL DEFAULT NULL,
  `ParentDocumentID`      INT NULL DEFAULT NULL,
  `PDFUpdated`            DATETIME NULL DEFAULT NULL,
  `ReadInterval`          INT NULL DEFAULT NULL,
  `RefNumInt`             INT NULL DEFAULT NULL,
  `RefNumPost`            VARCHAR(255) NULL DEFAULT NULL,
  `RefNumPre`             VARCHAR(255) NULL DEFAULT NULL,
  `ReminderEmailSent`     DATETIME NULL DEFAULT NULL,
  `ReviewInterval`        INT NULL DEFAULT NULL,
  `Status`                VARCHAR(255) NULL DEFAULT NULL,
  `TemplateID`            INT NULL DEFAULT NULL,
  `Title`                 VARCHAR(255) NULL DEFAULT NULL,
  `UpdateWord`            TINYINT(1) NULL DEFAULT NULL,
  `UseFileForData`        TINYINT(1) NULL DEFAULT NULL,
  `Version`               INT NULL DEFAULT NULL,
  `VersionChangeSummary`  TEXT NULL DEFAULT NULL,
  `ViewType`              VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`DocumentID`),
  KEY `IX_Documents_OwnerUserID` (`OwnerUserID`),
  KEY `IX_Documents_ParentDocumentID` (`ParentDocumentID`),
  KEY `IX_Documents_Status` (`Status`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `Groups` (
  `GroupID`       INT NOT NULL AUTO_INCREMENT,
  `Archived`      TINYINT(1) NULL DEFAULT NULL,
  `Comments`      TEXT NULL DEFAULT NULL,
  `DateFormat`    VARCHAR(255) NULL DEFAULT NULL,
  `DefaultSort`   VARCHAR(255) NULL DEFAULT NULL,
  `Deleted`       TINYINT(1) NULL DEFAULT NULL,
  `GroupName`     VARCHAR(255) NULL DEFAULT NULL,
  `GroupTypeID`   INT NULL DEFAULT NULL,
  `Inactive`      TINYINT(1) NULL DEFAULT NULL,
  `LanguageCode`  VARCHAR(255) NULL DEFAULT NULL,
  `ListOrder`     INT NULL DEFAULT NULL,
  `SelectionType` VARCHAR(255) NULL DEFAULT NULL,
  `TimeFormat`    VARCHAR(255) NULL DEFAULT NULL,
  `TimeZone`      VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`GroupID`),
  KEY `IX_Groups_GroupTypeID` (`GroupTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Not an identity: ids are the enGroupTypes values 1..14 (see seed.sql).
CREATE TABLE IF NOT EXISTS `GroupTypes` (
  `GroupTypeID` INT NOT NULL,
  `GroupName`   VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`GroupTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `Log` (
  `LogID`           INT NOT NULL AUTO_INCREMENT,
  `Action`          VARCHAR(255) NULL DEFAULT NULL,
  `AssnType`        VARCHAR(255) NULL DEFAULT NULL,
  `DocumentID1`     INT NULL DEFAULT NULL,
  `DocumentID2`     INT NULL DEFAULT NULL,
  `DoneByUserID`    INT NULL DEFAULT NULL,
  `GroupID1`        INT NULL DEFAULT NULL,
  `GroupID2`        INT NULL DEFAULT NULL,
  `OccuredDateTime` DATETIME NULL DEFAULT NULL,
  `Relationship`    VARCHAR(255) NULL DEFAULT NULL,
  `TextValue`       TEXT NULL DEFAULT NULL,
  `UserID1`         INT NULL DEFAULT NULL,
  `UserID2`         INT NULL DEFAULT NULL,
  PRIMARY KEY (`LogID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- No DAL class in the source; columns from UsersEntity.authenticate / LoginLogEntity.
CREATE TABLE IF NOT EXISTS `LoginLog` (
  `LoginAttemptID` INT NOT NULL AUTO_INCREMENT,
  `IPAddress`      VARCHAR(255) NULL DEFAULT NULL,
  `LoginDateTime`  DATETIME NULL DEFAULT NULL,
  `Success`        INT NULL DEFAULT NULL,          -- C# int (0/1), not bool
  `UserID`         INT NULL DEFAULT NULL,
  PRIMARY KEY (`LoginAttemptID`),
  KEY `IX_LoginLog_UserID` (`UserID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- No DAL class in the source; columns from the Messages_* join classes.
CREATE TABLE IF NOT EXISTS `Messages` (
  `MessageID`    INT NOT NULL AUTO_INCREMENT,
  `Body`         MEDIUMTEXT NULL DEFAULT NULL,
  `DateTimeSent` DATETIME NULL DEFAULT NULL,
  `Deleted`      INT NULL DEFAULT NULL,            -- C# int, not bool
  `DocumentID`   INT NULL DEFAULT NULL,
  `SendStatus`   VARCHAR(255) NULL DEFAULT NULL,
  `Subject`      TEXT NULL DEFAULT NULL,
  `Unread`       INT NULL DEFAULT NULL,            -- C# int, not bool
  `UserID`       INT NULL DEFAULT NULL,
  PRIMARY KEY (`MessageID`),
  KEY `IX_Messages_UserID` (`UserID`),
  KEY `IX_Messages_DocumentID` (`DocumentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `Objectives` (
  `ObjectiveID`   INT NOT NULL AUTO_INCREMENT,
  `ListOrder`     INT NULL DEFAULT NULL,
  `ObjectiveDesc` TEXT NULL DEFAULT NULL,
  `QuestionCnt`   INT NULL DEFAULT NULL,
  `QuizID`        INT NULL DEFAULT NULL,
  PRIMARY KEY (`ObjectiveID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `Questions` (
  `QuestionID`    INT NOT NULL AUTO_INCREMENT,
  `Explanation`   TEXT NULL DEFAULT NULL,
  `ObjectiveID`   INT NULL DEFAULT NULL,
  `QuestionText`  TEXT NULL DEFAULT NULL,
  `SelectionType` VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`QuestionID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `QuizAttempts` (
  `QuizAttemptID`         INT NOT NULL AUTO_INCREMENT,
  `DateFinished`          DATETIME NULL DEFAULT NULL,
  `DateStarted`           DATETIME NULL DEFAULT NULL,
  `Grade`                 INT NULL DEFAULT NULL,
  `InternalProcessNumber` INT NULL DEFAULT NULL,
  `QuizID`                INT NULL DEFAULT NULL,
  `UserID`                INT NULL DEFAULT NULL,
  PRIMARY KEY (`QuizAttemptID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `QuizResults` (
  `QuizResultID`  INT NOT NULL AUTO_INCREMENT,
  `AnswerID`      INT NULL DEFAULT NULL,
  `AnswerInput`   TEXT NULL DEFAULT NULL,
  `ExamTime`      DATETIME NULL DEFAULT NULL,
  `QuestionID`    INT NULL DEFAULT NULL,
  `QuizAttemptID` INT NULL DEFAULT NULL,
  PRIMARY KEY (`QuizResultID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- No DAL class in the source; columns from the Quizzes_* join classes.
CREATE TABLE IF NOT EXISTS `Quizzes` (
  `QuizID`         INT NOT NULL AUTO_INCREMENT,
  `DocumentID`     INT NULL DEFAULT NULL,
  `Inactive`       TINYINT(1) NULL DEFAULT NULL,
  `IntervalMonths` INT NULL DEFAULT NULL,
  `PassingPercent` INT NULL DEFAULT NULL,
  PRIMARY KEY (`QuizID`),
  KEY `IX_Quizzes_DocumentID` (`DocumentID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- RefNumInt is the auto number (DB.executeWithIdentity).
CREATE TABLE IF NOT EXISTS `RefNumbers` (
  `RefNumInt`  INT NOT NULL AUTO_INCREMENT,
  `DocumentID` INT NULL DEFAULT NULL,
  PRIMARY KEY (`RefNumInt`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- All lower-case table name, as used in the code.
CREATE TABLE IF NOT EXISTS `sessions` (
  `SessionID`       VARCHAR(255) NOT NULL,
  `VarName`         VARCHAR(255) NOT NULL,
  `SessionDatetime` DATETIME NULL DEFAULT NULL,
  `VarValue`        MEDIUMTEXT NULL DEFAULT NULL,
  PRIMARY KEY (`SessionID`, `VarName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- SettingValue = URL-encoded PHP-serialized value (SettingsEntity).
CREATE TABLE IF NOT EXISTS `Settings` (
  `SettingName`  VARCHAR(255) NOT NULL,
  `SettingValue` MEDIUMTEXT NULL DEFAULT NULL,
  PRIMARY KEY (`SettingName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `UserPasswordHistory` (
  `PasswordHistoryID` INT NOT NULL AUTO_INCREMENT,
  `LastPassword`      VARCHAR(255) NULL DEFAULT NULL,
  `UserID`            INT NULL DEFAULT NULL,
  PRIMARY KEY (`PasswordHistoryID`),
  KEY `IX_UserPasswordHistory_UserID` (`UserID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- Username and Password both hold lower-case MD5 hex (UsersEntity setters call Utils.getMd5Hash).
CREATE TABLE IF NOT EXISTS `Users` (
  `UserID`                   INT NOT NULL AUTO_INCREMENT,
  `AlwaysApprover`           TINYINT(1) NULL DEFAULT NULL,
  `AlwaysReviewer`           TINYINT(1) NULL DEFAULT NULL,
  `Archived`                 TINYINT(1) NULL DEFAULT NULL,
  `ChangePasswordAuthString` VARCHAR(255) NULL DEFAULT NULL,
  `CustomUniqueID`           VARCHAR(255) NULL DEFAULT NULL,
  `DateFormat`               VARCHAR(255) NULL DEFAULT NULL,
  `DateImported`             DATETIME NULL DEFAULT NULL,
  `DefaultFilter`            TEXT NULL DEFAULT NULL,
  `DefaultSort`              VARCHAR(255) NULL DEFAULT NULL,
  `Deleted`                  TINYINT(1) NULL DEFAULT NULL,
  `Email`                    VARCHAR(255) NULL DEFAULT NULL,
  `FailedLoginCt`            INT NULL DEFAULT NULL,
  `FailedLoginDateTime`      DATETIME NULL DEFAULT NULL,
  `FirstName`                VARCHAR(255) NULL DEFAULT NULL,
  `Inactive`                 TINYINT(1) NULL DEFAULT NULL,
  `IsApprover`               TINYINT(1) NULL DEFAULT NULL,
  `IsDocumentOwner`          TINYINT(1) NULL DEFAULT NULL,
  `IsLoggedIn`               TINYINT(1) NULL DEFAULT NULL,
  `IsReviewer`               TINYINT(1) NULL DEFAULT NULL,
  `LanguageCode`             VARCHAR(255) NULL DEFAULT NULL,
  `LastName`                 VARCHAR(255) NULL DEFAULT NULL,
  `LastPasswordUpdated`      DATETIME NULL DEFAULT NULL,
  `Lockout`                  TINYINT(1) NULL DEFAULT NULL,
  `LoggedInSessionID`        VARCHAR(255) NULL DEFAULT NULL,
  `LoginDateTime`            DATETIME NULL DEFAULT NULL,
  `ManualInput`              TINYINT(1) NULL DEFAULT NULL,
  `MiddleName`               VARCHAR(255) NULL DEFAULT NULL,
  `PageAccessDateTime`       DATETIME NULL DEFAULT NULL,
  `Password`                 VARCHAR(255) NULL DEFAULT NULL,
  `ReminderEmailSent`        DATETIME NULL DEFAULT NULL,
  `TimeFormat`               VARCHAR(255) NULL DEFAULT NULL,
  `TimeZone`                 VARCHAR(255) NULL DEFAULT NULL,
  `TitleChanged`             TINYINT(1) NULL DEFAULT NULL,
  `Username`                 VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`UserID`),
  KEY `IX_Users_Username` (`Username`),
  KEY `IX_Users_LoggedInSessionID` (`LoggedInSessionID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- No DAL class in the source; key (UserID, SettingName) inferred from UsersEntity.selectedColumns.
CREATE TABLE IF NOT EXISTS `UserSettings` (
  `UserID`       INT NOT NULL,
  `SettingName`  VARCHAR(255) NOT NULL,
  `PublicViewer` TINYINT(1) NULL DEFAULT NULL,
  `SettingValue` TEXT NULL DEFAULT NULL,
  PRIMARY KEY (`UserID`, `SettingName`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `UsersPublic` (
  `LoggedInSessionID`  VARCHAR(255) NOT NULL,
  `LoginDateTime`      DATETIME NULL DEFAULT NULL,
  `PageAccessDateTime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`LoggedInSessionID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xDocumentsDocuments` (
  `ChildDocumentID`  INT NOT NULL,
  `ParentDocumentID` INT NOT NULL,
  `Type`             VARCHAR(255) NOT NULL,
  `OccuredDateTime`  DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`ChildDocumentID`, `ParentDocumentID`, `Type`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xDocumentsGroups` (
  `DocumentID`   INT NOT NULL,
  `GroupID`      INT NOT NULL,
  `ProcessLevel` INT NOT NULL,
  `Type`         VARCHAR(255) NOT NULL,
  `Comments`     TEXT NULL DEFAULT NULL,
  `GroupTypeID`  INT NULL DEFAULT NULL,
  `IsSticky`     TINYINT(1) NULL DEFAULT NULL,
  PRIMARY KEY (`DocumentID`, `GroupID`, `ProcessLevel`, `Type`),
  KEY `IX_xDocumentsGroups_GroupID` (`GroupID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xDocumentsGroupTypes` (
  `DocumentID`  INT NOT NULL,
  `GroupTypeID` INT NOT NULL,
  `Comments`    TEXT NULL DEFAULT NULL,
  `Type`        VARCHAR(255) NULL DEFAULT NULL,
  PRIMARY KEY (`DocumentID`, `GroupTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xDocumentsUsers` (
  `DocumentID`            INT NOT NULL,
  `InternalProcessNumber` INT NOT NULL,
  `ProcessLevel`          INT NOT NULL,
  `Type`                  VARCHAR(255) NOT NULL,
  `UserID`                INT NOT NULL,
  `Comments`              TEXT NULL DEFAULT NULL,
  `Grade`                 INT NULL DEFAULT NULL,
  `IsAccepted`            TINYINT(1) NULL DEFAULT NULL,
  `IsSticky`              TINYINT(1) NULL DEFAULT NULL,
  `OccuredDateTime`       DATETIME NULL DEFAULT NULL,
  `UserRevised`           INT NULL DEFAULT NULL,
  PRIMARY KEY (`DocumentID`, `InternalProcessNumber`, `ProcessLevel`, `Type`, `UserID`),
  KEY `IX_xDocumentsUsers_UserID` (`UserID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xGroupGroupTypes` (
  `GroupID`     INT NOT NULL,
  `GroupTypeID` INT NOT NULL,
  PRIMARY KEY (`GroupID`, `GroupTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xGroupsGroups` (
  `ChildGroupID`      INT NOT NULL,
  `ParentGroupID`     INT NOT NULL,
  `ChildGroupTypeID`  INT NULL DEFAULT NULL,
  `OccuredDateTime`   DATETIME NULL DEFAULT NULL,
  `ParentGroupTypeID` INT NULL DEFAULT NULL,
  PRIMARY KEY (`ChildGroupID`, `ParentGroupID`),
  KEY `IX_xGroupsGroups_ParentGroupID` (`ParentGroupID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xGroupsPermissions` (
  `GroupID`        INT NOT NULL,
  `PermissionCode` VARCHAR(255) NOT NULL,
  PRIMARY KEY (`GroupID`, `PermissionCode`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xUsersGroups` (
  `GroupID`         INT NOT NULL,
  `Type`            VARCHAR(255) NOT NULL,
  `UserID`          INT NOT NULL,
  `Comments`        TEXT NULL DEFAULT NULL,
  `GroupTypeID`     INT NULL DEFAULT NULL,
  `OccuredDateTime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`GroupID`, `Type`, `UserID`),
  KEY `IX_xUsersGroups_UserID` (`UserID`, `GroupTypeID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xUsersGroupTypes` (
  `GroupTypeID` INT NOT NULL,
  `Type`        VARCHAR(255) NOT NULL,
  `UserID`      INT NOT NULL,
  `Comments`    TEXT NULL DEFAULT NULL,
  PRIMARY KEY (`GroupTypeID`, `Type`, `UserID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- GroupID NULL = permission for all sites (UsersCollection.loadDataByPermission(code, null) -> GroupID IS NULL).
CREATE TABLE IF NOT EXISTS `xUsersPermissions` (
  `UserPermissionID` INT NOT NULL AUTO_INCREMENT,
  `GroupID`          INT NULL DEFAULT NULL,
  `PermissionCode`   VARCHAR(255) NULL DEFAULT NULL,
  `UserID`           INT NULL DEFAULT NULL,
  PRIMARY KEY (`UserPermissionID`),
  KEY `IX_xUsersPermissions_UserID` (`UserID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

CREATE TABLE IF NOT EXISTS `xUsersUsers` (
  `ChildUserID`  INT NOT NULL,
  `ParentUserID` INT NOT NULL,
  `Type`         VARCHAR(255) NOT NULL,
  PRIMARY KEY (`ChildUserID`, `ParentUserID`, `Type`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4 COLLATE=utf8mb4_general_ci;

-- ---------------------------------------------------------------------------------------------
-- Report views (read-only; their definitions are not in the source, only the columns read are).
--
-- The report queries use these columns UNQUALIFIED while joining the views, so each name may
-- exist in only one of them (MariaDB rejects ambiguous columns):
--   SiteName, DepartmentName, FullName, FirstName, LastName         -> only v_Users
--   Title, Version, Status, DateApproved, DateExpire, DaysIn*        -> only v_Documents
--   DateRead                                                        -> only v_Readers
--   DocumentID / DepartmentID / UserID are always qualified by the queries.
-- Readers: src/EVVOZO/Reports/PoliciesDueReport.cs, PoliciesDueTitlesReport.cs,
--   DocumentsApprovedDate.cs, RequiredRead.cs,
--   src/c_reports_r_Documents_Stats_Default.aspx.cs, src/c_reports_r_Policies_Due_Default.aspx.cs,
--   and the report stubs doing 'SELECT DateApproved FROM v_Documents'.
-- ---------------------------------------------------------------------------------------------

-- Documents that are not deleted and not templates.
-- DaysInDraft/DaysInReview/DaysInApproval: whole days from the document's status changes, the Log
-- rows that LogEntity.addLogEntry writes with Action 'statuschange', Relationship 'doc',
-- DocumentID1 = the document and TextValue = the status entered:
--   DaysInDraft    from DateCreated to the first change into a status other than 'draft';
--   DaysInReview   from the first change into 'processreview' to the next change after it;
--   DaysInApproval from the first change into 'processapprove' to the next change after it;
--   NULL where the document has no such row.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW `v_Documents` AS
SELECT
  d.`DocumentID`            AS `DocumentID`,
  d.`ParentDocumentID`      AS `ParentDocumentID`,
  d.`OwnerUserID`           AS `OwnerUserID`,
  d.`CreatedByUserID`       AS `CreatedByUserID`,
  d.`Title`                 AS `Title`,
  d.`Version`               AS `Version`,
  d.`Status`                AS `Status`,
  d.`ViewType`              AS `ViewType`,
  d.`RefNumPre`             AS `RefNumPre`,
  d.`RefNumInt`             AS `RefNumInt`,
  d.`RefNumPost`            AS `RefNumPost`,
  d.`DateCreated`           AS `DateCreated`,
  d.`DateSubmit`            AS `DateSubmit`,
  d.`DateStateChanged`      AS `DateStateChanged`,
  d.`DateApproved`          AS `DateApproved`,
  d.`EffectiveDate`         AS `EffectiveDate`,
  d.`DateExpire`            AS `DateExpire`,
  d.`ReviewInterval`        AS `ReviewInterval`,
  d.`ReadInterval`          AS `ReadInterval`,
  DATEDIFF(s.`LeftDraft`, d.`DateCreated`) AS `DaysInDraft`,
  DATEDIFF((SELECT MIN(n.`OccuredDateTime`) FROM `Log` n
            WHERE n.`Action` = 'statuschange' AND n.`Relationship` = 'doc' AND n.`DocumentID1` = d.`DocumentID`
              AND n.`OccuredDateTime` > s.`IntoReview`), s.`IntoReview`) AS `DaysInReview`,
  DATEDIFF((SELECT MIN(n.`OccuredDateTime`) FROM `Log` n
            WHERE n.`Action` = 'statuschange' AND n.`Relationship` = 'doc' AND n.`DocumentID1` = d.`DocumentID`
              AND n.`OccuredDateTime` > s.`IntoApproval`), s.`IntoApproval`) AS `DaysInApproval`
FROM `Documents` d
LEFT JOIN (SELECT l.`DocumentID1`,
                  MIN(CASE WHEN l.`TextValue` <> 'draft' THEN l.`OccuredDateTime` END)          AS `LeftDraft`,
                  MIN(CASE WHEN l.`TextValue` = 'processreview' THEN l.`OccuredDateTime` END)  AS `IntoReview`,
                  MIN(CASE WHEN l.`TextValue` = 'processapprove' THEN l.`OccuredDateTime` END) AS `IntoApproval`
           FROM `Log` l
           WHERE l.`Action` = 'statuschange' AND l.`Relationship` = 'doc'
           GROUP BY l.`DocumentID1`) s ON s.`DocumentID1` = d.`DocumentID`
WHERE COALESCE(d.`Deleted`, 0) = 0
  AND COALESCE(d.`IsTemplate`, 0) = 0;

-- One row per non-deleted user, with the home department (xUsersGroups GroupTypeID=1,
-- Type 'homedept', as UsersEntity.department/save) and its site (xGroupsGroups ChildGroupID=department,
-- ParentGroupTypeID=3, as DepartmentEntity.site).
CREATE OR REPLACE SQL SECURITY INVOKER VIEW `v_Users` AS
SELECT
  u.`UserID`                                    AS `UserID`,
  u.`FirstName`                                 AS `FirstName`,
  u.`MiddleName`                                AS `MiddleName`,
  u.`LastName`                                  AS `LastName`,
  CONCAT_WS(' ', u.`FirstName`, u.`LastName`)   AS `FullName`,
  u.`Email`                                     AS `Email`,
  dep.`GroupID`                                 AS `DepartmentID`,
  dep.`GroupName`                               AS `DepartmentName`,
  site.`GroupID`                                AS `SiteID`,
  site.`GroupName`                              AS `SiteName`
FROM `Users` u
LEFT JOIN `xUsersGroups` ug
       ON ug.`UserID` = u.`UserID` AND ug.`GroupTypeID` = 1 AND ug.`Type` = 'homedept'
LEFT JOIN `Groups` dep
       ON dep.`GroupID` = ug.`GroupID`
LEFT JOIN `xGroupsGroups` gg
       ON gg.`ChildGroupID` = dep.`GroupID` AND gg.`ParentGroupTypeID` = 3
LEFT JOIN `Groups` site
       ON site.`GroupID` = gg.`ParentGroupID`
WHERE COALESCE(u.`Deleted`, 0) = 0;

-- Departments (GroupTypeID 1) that are not deleted. Only DepartmentID: every other column name
-- here would risk ambiguity with v_Users in the report queries.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW `v_Departments` AS
SELECT g.`GroupID` AS `DepartmentID`
FROM `Groups` g
WHERE g.`GroupTypeID` = 1
  AND COALESCE(g.`Deleted`, 0) = 0;

-- One row per (document, reader) that is a required reader ('require') or has read it ('readdone').
-- DateRead = latest 'readdone' time, NULL while unread.
CREATE OR REPLACE SQL SECURITY INVOKER VIEW `v_Readers` AS
SELECT
  x.`DocumentID`                                                            AS `DocumentID`,
  x.`UserID`                                                                AS `UserID`,
  CAST(MAX(CASE WHEN x.`Type` = 'require' THEN 1 ELSE 0 END) AS INT)        AS `IsRequired`,
  MAX(CASE WHEN x.`Type` = 'readdone' THEN x.`OccuredDateTime` END)        AS `DateRead`
FROM `xDocumentsUsers` x
WHERE x.`Type` IN ('require', 'readdone')
GROUP BY x.`DocumentID`, x.`UserID`;
