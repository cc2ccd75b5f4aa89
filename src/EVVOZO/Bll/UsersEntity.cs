/*
 * Wraps a stored user row with business rules. Name changes are flagged for rename logging, and
 * username and password are kept as MD5 hashes. Department, job title, permissions, column choices
 * and arrangements load on first read and are cached per instance. Sort order and time zone use
 * the user's own value when set; date and time format always come from the department's site, and
 * language starts from the session; each falls back to the site and then to application options.
 * save writes the row, logs renames and rewrites flagged group links in one DB transaction.
 * authenticate applies lockout and retry-interval settings, then loads and saves this instance as
 * the matched user.
 */
using System;
using System.DirectoryServices;
using TZ4Net;
using System.Collections;
using EVVOZO.Dal;
using System.Web.UI;

namespace EVVOZO.Bll {
    /// <summary>
    /// The change flags are raised by property setters and cleared by save. The cached fields are
    /// filled on first read and never refreshed for the life of the instance.
    /// </summary>
    public class UsersEntity : Users {
        private OlsonTimeZone _timeZoneObject;
        private DepartmentEntity _department;
        private JobTitleEntity _jobTitle;

        /// <summary>
        /// Stays null until getPermissions runs. After that it holds this user's permission rows
        /// for every later hasPermission call.
        /// </summary>
        ArrayList _permissions;

        CustomArrangeByCollection _customArrangements;

        private string[] _selectedColumns;

        /// <summary>
        /// fullNameChanged is raised only for a stored user (nonzero userID) whose name part really
        /// changes. The other two flags are raised by any set, even to the same group, and save
        /// decides whether the link differs.
        /// </summary>
        bool fullNameChanged,
            departmentChanged,
            jobTitleChanged;

        public UsersEntity(int userID)
            : base(userID) { }

        public UsersEntity() : base() { }

        /// <summary>
        /// For a new user (userID 0) the flag stays false, so a first save writes no rename entry.
        /// For user 42, changing Ann to Anna sets the flag.
        /// </summary>
        public new string firstName {
            get {
                return base.firstName;
            }
            set {
                if (userID != 0) {
                    if (base.firstName != value) fullNameChanged = (userID != 0);
                }
                base.firstName = value;
            }
        }

        public new string middleName {
            get {
                return base.middleName;
            }
            set {
                if (userID != 0) {
                    if (base.middleName != value) fullNameChanged = (userID != 0);
                }
                base.middleName = value;
            }
        }

        public new string lastName {
            get {
                return base.lastName;
            }
            set {
                if (userID != 0) {
                    if (base.lastName != value) fullNameChanged = (userID != 0);
                }
                base.lastName = value;
            }
        }

        /// <summary>
        /// Leaves out the middle name, unlike the text written to the rename log in save.
        /// </summary>
        public string fullName {
            get {
                return firstName + " " + lastName;
            }
        }

        /// <summary>
        /// The setter keeps only the MD5 hash of the given text, so the getter returns the hash.
        /// authenticate assigns the typed name here before loadData, so the lookup sees the hashed
        /// form.
        /// </summary>
        public new string username {
			get {
                return base.username;
			}
			set {
                base.username = Utils.getMd5Hash(value);
			}
		}

        /// <summary>
        /// Assigning an already hashed value hashes it again, so only plain text should be
        /// assigned.
        /// </summary>
        public new string password {
			get {
                return base.password;
			}
			set {
                base.password = Utils.getMd5Hash(value);
			}
		}

        /// <summary>
        /// Reads four minimums from settings; int.Parse throws if any setting is not a whole
        /// number. Each character counts in at most one class, tested in the order digit, upper
        /// case, then non-letter; lower-case letters only add to length. With minimums 8/1/1/1,
        /// Passw0rd! has length 9, one upper, one digit and one special, so it passes; passw0rd!
        /// fails on upper case.
        /// </summary>
        bool checkPasswordComplexity(string password) {
            SettingsEntity setting;
            int passwordLength;
            int upperCase;
            int special;
            int numeric;
            setting = new SettingsEntity(EVVOZO.Bll.enPasswordSettingNames.PASSWORD_LENGTH);
            passwordLength = int.Parse((string)setting.settingValue);
            setting = new SettingsEntity(EVVOZO.Bll.enPasswordSettingNames.PASSWORD_UCASE);
            upperCase = int.Parse((string)setting.settingValue);
            setting = new SettingsEntity(EVVOZO.Bll.enPasswordSettingNames.PASSWORD_SPECIAL);
            special = int.Parse((string)setting.settingValue);
            setting = new SettingsEntity(EVVOZO.Bll.enPasswordSettingNames.PASSWORD_NUMERIC);
            numeric = int.Parse((string)setting.settingValue);

            int numNumeric = 0, numUpperCase = 0, numSpecial = 0;

            char[] charArray = password.ToCharArray();
            for (int i = 0; i < charArray.Length; i++) {
                if ((char.IsNumber(charArray[i]))) {
                    numNumeric = numNumeric + 1;
                } else if ((char.IsUpper(charArray[i]))) {
                    numUpperCase = numUpperCase + 1;
                } else if ((!(char.IsLetter(charArray[i])))) {
                    numSpecial = numSpecial + 1;
                }
            }
            if (charArray.Length < passwordLength) return false;
            if (numUpperCase < upperCase) return false;
            if (numSpecial < special) return false;
            if (numNumeric < numeric) return false;
            return true;
        }

        /// <summary>
        /// A history setting of 0 skips the check, and any other value only switches it on. The
        /// candidate's MD5 hash is compared with every lastPassword row loaded for this user,
        /// returning false on the first match.
        /// </summary>
        bool checkPasswordHistory(string password) {
            SettingsEntity setting;
            int passwordHistory;
            setting = new SettingsEntity(EVVOZO.Bll.enPasswordSettingNames.PASSWORD_HISTORY);
            passwordHistory = int.Parse((string)setting.settingValue);
            if (passwordHistory != 0) {
                EVVOZO.Dal.UserPasswordHistoryCollection history = new EVVOZO.Dal.UserPasswordHistoryCollection();
                history.userID = this.userID;
                history.loadData();
                foreach (EVVOZO.Dal.UserPasswordHistory userPassword in history.getArrayList()) {
                    if (userPassword.lastPassword == Utils.getMd5Hash(password)) return false;
                }
            }
            return true;
        }

		/// <summary>
		/// An empty user sort is filled from the department's site and written into the base field.
		/// The fallback then sticks on this instance and is stored if save follows; if the site has
		/// none either, the empty value is returned.
		/// </summary>
		public new string defaultSort {
            get {
                if (base.defaultSort == null || base.defaultSort == "") {
                    if (department.site.defaultSort != null && department.site.defaultSort.Trim() != "") {
                        base.defaultSort = department.site.defaultSort;
                    }
                }
                return base.defaultSort;
            }
			set {
                base.defaultSort = value;
			}
		}

		/// <summary>
		/// Each read calls getDateFormat first, which overwrites dateFormat with the site or
		/// application value before conversion.
		/// </summary>
		public string dateFormatString {
            get {
                getDateFormat();
                return Constants.getDateFormatString(dateFormat);
            }
		}

		public string dateFormatDisplay {
            get {
                getDateFormat();
                return Constants.getDateFormatDisplay(dateFormat);
            }
		}

        public string timeFormatString {
            get {
                getTimeFormat();
                return Constants.getTimeFormatString(timeFormat);
            }
        }

        public string timeFormatDisplay {
            get {
                getTimeFormat();
                return Constants.getTimeFormatDisplay(timeFormat);
            }
        }

		/// <summary>
		/// Looked up only while the base value is null. If the session yields null, it stays null
		/// and the next read tries again.
		/// </summary>
		public new string languageCode {
			get {
                if (base.languageCode == null)
                {
                    getLanguageCode();
                }
                return base.languageCode;
			}
			set {
                base.languageCode = value;
			}
		}

		/// <summary>
		/// Loaded on first read from the user's group link of group type 1. save treats a groupID
		/// of 0 from the same kind of lookup as no link.
		/// </summary>
		public DepartmentEntity department {
            get {
                if (_department == null) {
                    xUsersGroups userGroup = new xUsersGroups();
                    userGroup.userID = userID;
                    userGroup.groupTypeID = 1;
                    userGroup.loadData();
                    _department = new DepartmentEntity(userGroup.groupID);
                }
                return _department;
            }
            set {
                // Only flags the change; the link row itself is written by save.
                this.departmentChanged = true;
                this._department = value;
            }
		}

        /// <summary>
        /// Stored as one comma-joined user setting, which the getter lower-cases and splits, so
        /// Title,Author gives {title, author}. Returns null when no setting row exists.
        /// </summary>
        public string[] selectedColumns {
            get {
                if (this._selectedColumns == null) {
                    UserSettings settings = new UserSettings();
                    settings.userID = userID;
                    settings.settingName = "SelectedColumns";
                    settings.loadData();
                    if (settings.settingValue != null) {
                        this._selectedColumns = settings.settingValue.ToLower().Split(',');
                    }
                }
                return this._selectedColumns;
            }
            set {
                // Saves at once, outside save's transaction. It does not refresh _selectedColumns,
                // so a getter read on the same instance still returns the earlier array.
                UserSettings settings = new UserSettings();
                settings.userID = userID;
                settings.settingName = "SelectedColumns";
                settings.loadData();
                // When no row exists, the key fields are set and publicViewer is set false so that
                // save creates the row.
                if (settings.settingValue == null) {
                    settings.userID = userID;
                    settings.settingName = "SelectedColumns";
                    settings.publicViewer = false;
                }
                settings.settingValue = Array_Extended.implode(value, ",");
                settings.save();
            }
        }

        /// <summary>
        /// Loaded once for this userID, and every caller shares the same cached collection object.
        /// </summary>
        public CustomArrangeByCollection customArrangements {
            get {
                if (this._customArrangements == null) {
                    this._customArrangements = new CustomArrangeByCollection();
                    this._customArrangements.userID = this.userID;
                    this._customArrangements.loadData();
                }
                return this._customArrangements;
            }
        }

		/// <summary>
		/// Same lazy lookup as department, but through the group link of type 2.
		/// </summary>
		public JobTitleEntity jobTitle {
			get {
                if (_jobTitle == null) {
                    xUsersGroups userGroup = new xUsersGroups();
                    userGroup.userID = userID;
                    userGroup.groupTypeID = 2;
                    userGroup.loadData();
                    _jobTitle = new JobTitleEntity(userGroup.groupID);
                }
                return _jobTitle;
			}
			set {
                this._jobTitle = value;
                jobTitleChanged = true;
			}
		}

		/// <summary>
		/// Throws instead of saving when isValid fails. Inside one transaction it writes the user
		/// row first, then handles each flagged change. Any exception rolls back everything and is
		/// rethrown.
		/// </summary>
		public new void save() {
            if (isValid()) {
                DB.beginTransaction();
                try {
                    base.save();
                    if (fullNameChanged) {
                        // Includes the middle name when it is not null, giving Ann Marie Lee, or
                        // Ann Lee when middleName is null.
                        string fullname = firstName;
                        if (middleName != null) fullname += (" " + middleName);
                        fullname += (" " + lastName);
                        LogEntity.addLogEntry(enLogActions.RENAME, enLogRelationships.USER, userID, 0, null, fullname);
                        fullNameChanged = false;
                    }
                    if (this.departmentChanged) {
                        xUsersGroups userGroup = new xUsersGroups();
                        userGroup.userID = userID;
                        userGroup.groupTypeID = 1;
                        userGroup.type = "homedept";
                        userGroup.loadData();
                        // groupID 0 means no link exists, so one is created and an ASSIGN is
                        // logged. If the department differs, the old group's UNASSIGN, the update
                        // and the new ASSIGN happen in that order. An unchanged department writes
                        // nothing.
                        if (userGroup.groupID == 0) {
                            userGroup.userID = userID;
                            userGroup.groupTypeID = 1;
                            userGroup.type = "homedept";
                            userGroup.groupID = department.groupID;
                            userGroup.occuredDateTime = DateTime.UtcNow;
                            userGroup.save();
                            LogEntity.addLogEntry(enLogActions.ASSIGN, enLogRelationships.USERGROUP, userID, department.groupID, "homedept");
                        } else if (this.department.groupID != userGroup.groupID) {
                            LogEntity.addLogEntry(enLogActions.UNASSIGN, enLogRelationships.USERGROUP, userID, userGroup.groupID, "homedept");
                            userGroup.groupID = department.groupID;
                            userGroup.occuredDateTime = DateTime.UtcNow;
                            userGroup.save();
                            LogEntity.addLogEntry(enLogActions.ASSIGN, enLogRelationships.USERGROUP, userID, department.groupID, "homedept");
                        }
                        this.departmentChanged = false;
                    }
                    if (this.jobTitleChanged) {
                        xUsersGroups userGroup = new xUsersGroups();
                        userGroup.userID = userID;
                        userGroup.groupTypeID = 2;
                        userGroup.type = "jobtitle";
                        userGroup.loadData();
                        // Same three-way handling as the home department, keyed on group type 2
                        // and the jobtitle association.
                        if (userGroup.groupID == 0) {
                            userGroup.groupID = jobTitle.groupID;
                            userGroup.userID = userID;
                            userGroup.groupTypeID = 2;
                            userGroup.type = "jobtitle";
                            userGroup.save();
                            LogEntity.addLogEntry(enLogActions.ASSIGN, enLogRelationships.USERGROUP, userID, jobTitle.groupID, "jobtitle");
                        } else if (jobTitle.groupID != userGroup.groupID) {
                            LogEntity.addLogEntry(enLogActions.UNASSIGN, enLogRelationships.USERGROUP, userID, userGroup.groupID, "jobtitle");
                            userGroup.groupID = jobTitle.groupID;
                            userGroup.occuredDateTime = DateTime.UtcNow;
                            userGroup.save();
                            LogEntity.addLogEntry(enLogActions.ASSIGN, enLogRelationships.USERGROUP, userID, jobTitle.groupID, "jobtitle");
                        }
                        this.jobTitleChanged = false;
                    }
                    DB.commitTransaction();
                } catch (Exception e) {
                    DB.rollbackTransaction();
                    throw e;
                }
                
            } else {
                throw new Exception("Unable to save: user object failed validation.");
            }
		}

		new public bool isValid() {
			return true;
		}

        public bool hasRead(EVVOZO.Bll.DocumentsEntity document) {
            EVVOZO.Dal.xDocumentsUsers xDocumentsUsersEntity = new EVVOZO.Dal.xDocumentsUsers();
            DateTime approvedDate = document.dateApproved.Value;
            DateTime expireDate = document.dateExpire.Value;
            return true;
        }

        /// <summary>
        /// The permission code comes from Constants for the enum value. The list loads once per
        /// instance, so grants changed after the first check are not seen until a new UsersEntity
        /// is made.
        /// </summary>
        public bool hasPermission(enUserPermissions permission) {
            string permissionCode = Constants.getUserPermission(permission);
            this.getPermissions();
            foreach (EVVOZO.Dal.xUsersPermissions xUserPermissionEntity in _permissions) {
                if (xUserPermissionEntity.permissionCode == permissionCode) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Needs a single row that matches both the code and groupID; a grant for another group
        /// does not count.
        /// </summary>
        public bool hasPermission(enUserPermissions permission, int groupID) {
            string permissionCode = Constants.getUserPermission(permission);
            this.getPermissions();
            foreach (EVVOZO.Dal.xUsersPermissions xUserPermissionEntity in _permissions) {
                if (xUserPermissionEntity.permissionCode == permissionCode && xUserPermissionEntity.groupID == groupID) {
                    return true;
                }
            }
            return false;
        }

        public void getPermissions() {
            if (_permissions == null) {
                EVVOZO.Dal.xUsersPermissionsCollection xUsersPermissionsCollection = new EVVOZO.Dal.xUsersPermissionsCollection();
                xUsersPermissionsCollection.userID = this.userID;
                xUsersPermissionsCollection.loadData();
                _permissions = xUsersPermissionsCollection.getArrayList();
            }
        }

        /// <summary>
        /// The site's format wins over the application default, and the user's own stored
        /// dateFormat is overwritten on every call.
        /// </summary>
        public void getDateFormat() {
            if (this.department.site.dateFormat != null && this.department.site.dateFormat != "") {
                dateFormat = this.department.site.dateFormat;
                return;
            }
            dateFormat = ApplicationOptions.getOption(Constants.getApplicationOptionName(EVVOZO.Bll.enApplicationOptions.DEFAULTDATEFORMAT));
        }

        public void getTimeFormat() {
            if (this.department.site.timeFormat != null && this.department.site.timeFormat != "") {
                timeFormat = this.department.site.timeFormat;
                return;
            }
            timeFormat = ApplicationOptions.getOption(Constants.getApplicationOptionName(EVVOZO.Bll.enApplicationOptions.DEFAULTTIMEFORMAT));
        }

        /// <summary>
        /// Keeps the session value as it is unless it equals -1. In that case it falls back to the
        /// site's language, then to the application default.
        /// </summary>
        public void getLanguageCode()
        {
            // check session first
            base.languageCode = UserSession.getSessionDataValue("SESSIONLANGUAGE");
            if (base.languageCode == "-1")
            {
                if (this.department.site.languageCode != null && this.department.site.languageCode.Trim() != "")
                {
                    base.languageCode = this.department.site.languageCode;
                    return;
                }
                base.languageCode = ApplicationOptions.getOption(Constants.getApplicationOptionName(EVVOZO.Bll.enApplicationOptions.DEFAULTLANGUAGE));
            }
        }

        /// <summary>
        /// An empty timeZone is filled from the site, then from the application default, and the
        /// resolved OlsonTimeZone is cached. Spaces become underscores, so America/New York
        /// resolves as America/New_York. Once the object is cached, later changes to timeZone are
        /// not reflected.
        /// </summary>
        public OlsonTimeZone timeZoneObject {
            get {
                if (timeZone == null || timeZone == "") {
                    if (this.department.site.timeZone != null && this.department.site.timeZone.Trim() != "") {
                        timeZone = this.department.site.timeZone;
                    } else {
                        timeZone = ApplicationOptions.getOption(Constants.getApplicationOptionName(EVVOZO.Bll.enApplicationOptions.DEFAULTTIMEZONE));
                    }
                }
                if (_timeZoneObject == null) {
                    _timeZoneObject = OlsonTimeZone.GetTimeZone(timeZone.Replace(" ", "_"));
                }
                return _timeZoneObject;
            }
        }

        /// <summary>
        /// Checks homedept, jobtitle and in associations, returning true at the first given ID
        /// found among them. An empty array returns false.
        /// </summary>
        public bool isAssociatedWithGroups(int[] groupIDs) {
            UserGroupsCollection userGroups = new UserGroupsCollection(userID, new string[] {"homedept", "jobtitle", "in"});
            int[] associatedGroups = userGroups.getIDs();
            foreach (int groupID in groupIDs) {
                if (Array.IndexOf(associatedGroups, groupID) > -1)
                    return true;
            }
            return false;
        }

        public UserGroupsCollection getGroups(int[] groupTypeIds, string[] assnTypes) {
            UserGroupsCollection groups = new UserGroupsCollection(this.userID, groupTypeIds, assnTypes);
            return groups;
        }

        /// <summary>
        /// Counts by loading every user row flagged isLoggedIn and taking the list size.
        /// </summary>
        public static int getLoggedInUserCount()
        {
            int ct = 0;
            EVVOZO.Dal.UsersCollection uc = new EVVOZO.Dal.UsersCollection();
            uc.isLoggedIn = true;
            uc.loadData();
            ct = uc.getArrayList().Count;
            return ct;
        }


		/// <summary>
		/// Works with two objects: a local user, loaded by hashed username for the checks, and this
		/// instance, which is loaded and saved as that user once the outcome is known. Settings
		/// read with TryParse become 0 or false when missing or unparsable. A value of 0 turns off
		/// the attempt limit, the retry interval and the lockout timeout.
		/// </summary>
		public bool authenticate(string userName, string password, out EVVOZO.Bll.enLoginFailTypes whyFailed, string userIP, out string failMessage)
		{
			bool checkPass = true;
			whyFailed = EVVOZO.Bll.enLoginFailTypes.none;
			failMessage = "";

            SettingsEntity setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.LOGIN_ATTEMPTS);
            int attemptsAllowed;
            int.TryParse((string)setting.settingValue, out attemptsAllowed);

            setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.ATTEMPTS_INTERVAL);
            int attemptsInterval;
            int.TryParse((string)setting.settingValue, out attemptsInterval);

            setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.LOG_LOGINS);
            setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.LOG_LOGINS);
            bool logLoginAttempts;
            bool.TryParse((string)setting.settingValue, out logLoginAttempts);

            setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.LOCKOUT_TIMEOUT);
            int lockoutMinutes;
            int.TryParse((string)setting.settingValue, out lockoutMinutes);

            // deleted and archived set to false limit the lookup to active accounts. Later code
            // treats userID greater than 0 as a found account.
            UsersEntity user = new UsersEntity();
			String pw = Utils.getMd5Hash(password);
			user.username = userName;
			user.deleted = false;
			user.archived = false;
			user.loadData();
            int failUserID = user.userID;
			DateTime lastTestDate = Convert.ToDateTime(user.failedLoginDateTime);
            // With a timeout, a lock expires once the minutes since failedLoginDateTime reach it.
            // Expiry only resets the local count to 0; lockout itself is cleared when a correct
            // password is then saved. With timeout 0 the lock never expires here.
            if (user.lockout) {
                TimeSpan difference = DateTime.Now.ToUniversalTime().Subtract(lastTestDate);
                double differenceInMinutes = difference.TotalMinutes;
                if (lockoutMinutes != 0) {
                    if (differenceInMinutes >= lockoutMinutes) {
                        // here if we can go ahead and unlock
                        user.failedLoginCt = 0;
                    } else {
                        // With timeout 30 and 12.4 minutes elapsed, 17.6 remain, and
                        // Convert.ToInt16 rounds this to 18 for the message.
                        double timeRemains = Convert.ToInt16(lockoutMinutes - differenceInMinutes);
                        whyFailed = EVVOZO.Bll.enLoginFailTypes.lockedOut;
                        failMessage = ResourceManager.getString("LANG_SETUP.login001").Replace("%1%", timeRemains.ToString());
                        checkPass = false;
                    }
                } else {
                    whyFailed = EVVOZO.Bll.enLoginFailTypes.lockedOut;
                    failMessage = ResourceManager.getString("LANG_SETUP.login002");
                    checkPass = false;
                }
			}

            // Applies only when no lockout message is set: after a failure, a new try within
            // attemptsInterval seconds is refused. With interval 10 and a last failure 3.4 s ago,
            // 3.4 rounds to 3 and the message says 7 remain.
            if (failMessage == "" && user.failedLoginCt >= 1 && attemptsInterval != 0) {
                TimeSpan difference = DateTime.Now.ToUniversalTime().Subtract(lastTestDate);
                double seconds = Math.Round(difference.TotalSeconds);
                if (seconds < attemptsInterval) {
                    double timeRemains = attemptsInterval - seconds;
                    whyFailed = EVVOZO.Bll.enLoginFailTypes.invalidTimeSpan;
                    failMessage = ResourceManager.getString("LANG_SETUP.login003").Replace("%1%", timeRemains.ToString());
                    checkPass = false;
                }
            }

            // A correct password still fails if an earlier check set checkPass false. In that case
            // nothing is saved and the counters stay unchanged.
            if (user.userID > 0 && user.password == pw) {
				// user is valid AND
				if (checkPass) {
					// Loads this instance as the found user, stamps login and page-access times in
					// UTC, and clears the failure count and lockout.
					userID = user.userID;
					loadData();
					isLoggedIn = true;
					loginDateTime = DateTime.Now.ToUniversalTime();
					pageAccessDateTime = DateTime.Now.ToUniversalTime();
					failedLoginCt = 0;
					lockout = false;
					save();

					Page page = new Page();
				}
			} else {
                // Wrong password for a known account. thisAttempt uses the local user's count,
                // which is already 0 if an expired lock was just reset, so counting starts again.
                if (user.userID > 0) {
                    userID = user.userID;
                    loadData();
                    int thisAttempt = user.failedLoginCt + 1;
                    lockout = false;
                    // Reaching the allowed count locks the account. The failure time is stamped
                    // only when the user was not already locked out, so an existing lock keeps its
                    // start time.
                    if (attemptsAllowed != 0 && thisAttempt >= attemptsAllowed) {
                        // lock out
                        lockout = true;
                        if (whyFailed != EVVOZO.Bll.enLoginFailTypes.lockedOut) {
                            failedLoginDateTime = DateTime.Now.ToUniversalTime();
                            whyFailed = EVVOZO.Bll.enLoginFailTypes.lockedOut;
                            failMessage = ResourceManager.getString("LANG_SETUP.login004");
                        }
                        if (lockoutMinutes != 0 && whyFailed != EVVOZO.Bll.enLoginFailTypes.lockedOut) {
                            failMessage = failMessage + ResourceManager.getString("LANG_SETUP.login005").Replace("%1%", lockoutMinutes.ToString());
                        } else {
                            failMessage = failMessage + ResourceManager.getString("LANG_SETUP.login006");
                        }
                    } else if (attemptsInterval != 0 && whyFailed != EVVOZO.Bll.enLoginFailTypes.invalidTimeSpan){
                        failedLoginDateTime = DateTime.Now.ToUniversalTime();
                        failedLoginCt = thisAttempt;
                        whyFailed = EVVOZO.Bll.enLoginFailTypes.invalidTimeSpan;
                        failMessage = ResourceManager.getString("LANG_SETUP.login008");
                        failMessage = failMessage + ResourceManager.getString("LANG_SETUP.login007").Replace("%1%", attemptsInterval.ToString());
                    } else {
                        // A too-soon attempt reaches here and advances neither count nor time
                        // stamp. With no interval, each failure raises the count: with
                        // attemptsAllowed 3, counts go 1, 2, then the third failure locks.
                        if (attemptsInterval == 0) failedLoginCt = thisAttempt;
                        whyFailed = EVVOZO.Bll.enLoginFailTypes.invalidLogin;
					    failMessage = ResourceManager.getString("LANG_SETUP.login008");
                    }
                    isLoggedIn = false;
                    save();
                } else {
                    // Unknown usernames get the same message as a wrong password and change no
                    // stored row.
                    whyFailed = EVVOZO.Bll.enLoginFailTypes.invalidLogin;
                    failMessage = ResourceManager.getString("LANG_SETUP.login008");
                }
                checkPass = false;
			}
            // Only attempts against an existing account are logged, with success set to 1 or 0
            // from checkPass.
            if (logLoginAttempts && failUserID > 0) {
                // log this login attempt
                LoginLog log = new LoginLog();
                log.iPAddress = userIP;
                if (failUserID > 0) {
                    log.userID = failUserID;
                }
                log.loginDateTime = DateTime.Now.ToUniversalTime();
                if (!checkPass) {
                    log.success = 0;
                } else {
                    log.success = 1;
                }
                log.save();
            }
			return checkPass;
		}


		/// <summary>
		/// Restricts only when IP_ALLOW_TO and IP_ALLOW_FROM both hold non-empty strings; otherwise
		/// every address is allowed. Both bounds are inclusive and are compared as the numbers
		/// Utils.IPAddressToLong returns.
		/// </summary>
		public bool CheckIPRange(string passedIP)
		{
			bool allowIP = true;

            SettingsEntity setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.IP_ALLOW_TO);
			string upr = "";
			if (setting.settingValue is String) upr = (string)setting.settingValue;
			if(upr != "") {
                upr = upr.ToUpper();

                setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.IP_ALLOW_FROM);
				string lwr="";
                if (setting.settingValue is String) lwr = (string)setting.settingValue;
				if(lwr != "") {
					long upperIPAddress = Utils.IPAddressToLong(upr);
					long lowerIPAddress = Utils.IPAddressToLong(lwr);
					long clientIPAddress = Utils.IPAddressToLong(passedIP);

					if(clientIPAddress < lowerIPAddress || clientIPAddress > upperIPAddress) {
						allowIP = false;
					}
				}
			}
			return allowIP;
		}

        /// <summary>
        /// Same inclusive range test as CheckIPRange, using the IP_PUBLIC_FROM and IP_PUBLIC_TO
        /// settings.
        /// </summary>
        public bool CheckPublicIPRange(string passedIP)
        {
            bool allowIP = true;
            SettingsEntity setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.IP_PUBLIC_TO);
            string upr = "";
            if (setting.settingValue is String) upr = (string)setting.settingValue;
            if(upr != "") {
                upr = upr.ToUpper();

                setting = new SettingsEntity(EVVOZO.Bll.enLoginSettingNames.IP_PUBLIC_FROM);
                string lwr="";
                if (setting.settingValue is String) lwr = (string)setting.settingValue;
                if(lwr != "") {
                    long upperIPAddress = Utils.IPAddressToLong(upr);
                    long lowerIPAddress = Utils.IPAddressToLong(lwr);
                    long clientIPAddress = Utils.IPAddressToLong(passedIP);

                    if(clientIPAddress < lowerIPAddress || clientIPAddress > upperIPAddress) {
                        allowIP = false;
                    }
                }
            }
            return allowIP;
        }

        /// <summary>
        /// True when at least one proxy link names this user as child and its joined user row is
        /// neither deleted nor archived.
        /// </summary>
        public bool isProxyAuthor() {
            EVVOZO.Dal.xUsersUsers_Users_ParentUserID_Collections proxies = new EVVOZO.Dal.xUsersUsers_Users_ParentUserID_Collections();
            proxies.Users_deleted = false;
            proxies.Users_archived = false;
            proxies.xUsersUsers_type = "proxy";
            proxies.xUsersUsers_childUserID = this.userID;
            proxies.loadData();

            if (proxies.getArrayList().Count > 0) return true;
            return false;
        }

        public string getUniqueUsername(string username) {
            return "";
        }

    }
}
