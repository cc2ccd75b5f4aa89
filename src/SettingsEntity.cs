/*
 * Extends the Settings row class so setting values are stored as PHP-serialized, URL-encoded text
 * and read back as objects. Constructors turn enum setting names into table names through
 * Constants. The static helpers load a named setting into a TextBox or CheckBox, or save a string
 * or bool under a name, creating the row when it does not exist yet.
 */
using System.Web.UI.WebControls;
using EVVOZO.Bll;
using EVVOZO.Dal;
using Conversive.PHPSerializationLibrary;

    public class SettingsEntity : Settings
    {
        /// <summary>
        /// Returned by settingValue only when the stored value is null; only the name-and-default
        /// constructor sets it.
        /// </summary>
        private object _defaultValue;

        public SettingsEntity(string settingName)
            : base(settingName)
        {
        }

        public SettingsEntity()
            : base()
        {
        }

        /// <summary>
        /// Each enum constructor below resolves the name through its own Constants method and then
        /// loads like the string constructor.
        /// </summary>
        public SettingsEntity(enDBSettingNames settingName)
            : base(Constants.getDBSettingName(settingName))
        {
        }

        public SettingsEntity(enADSettingNames settingName)
            : base(Constants.getADSettingName(settingName))
        {
        }

        public SettingsEntity(enADSettingNames settingName, string defaultValue)
            : base(Constants.getADSettingName(settingName))
        {
            this._defaultValue = defaultValue;
        }

        public SettingsEntity(enLoginSettingNames settingName)
            : base(Constants.getLoginSettingName(settingName))
        {
        }

        public SettingsEntity(enPasswordSettingNames settingName)
            : base(Constants.getPasswordSettingName(settingName))
        {
        }

        public SettingsEntity(enEmailSettingNames settingName)
            : base(Constants.getEmailSettingName(settingName))
        {
        }

        public SettingsEntity(enUserImportSettingNames settingName)
            : base(Constants.getUserImportSettingName(settingName))
        {
        }

        /// <summary>
        /// Hides the base string property for code typed as SettingsEntity. Code holding a plain
        /// Settings reference still sees the raw encoded text.
        /// </summary>
        public object settingValue
        {
            get
            {
                Serializer s = new Serializer();
                // Reverses the setter: the stored text is URL-decoded first, then PHP-deserialized
                // into an object.
                object o = s.Deserialize(System.Web.HttpUtility.UrlDecode(base.settingValue));

                // A null stored value returns _defaultValue, which is null unless the
                // default-taking constructor supplied one.
                if (base.settingValue == null)
                {
                    return _defaultValue;
                }

                return o;
            }
            set
            {
                Serializer s = new Serializer();
                // Serializes first and then URL-encodes the result; assigning to base.settingValue
                // raises its changed flag so save writes it.
                base.settingValue = System.Web.HttpUtility.UrlEncode(s.Serialize(value));
            }
        }

        public static void loadSetting(TextBox textBox, string settingName)
        {
            SettingsEntity e = new SettingsEntity(settingName);

            // The direct cast needs the stored value to deserialize to a string or null; any other
            // type throws InvalidCastException.
            textBox.Text = (string)e.settingValue;
        }

        public static void loadSetting(CheckBox checkbox, string settingName)
        {
            SettingsEntity e = new SettingsEntity(settingName);

            // Any non-bool value, including a missing setting, leaves the box unchecked.
            if (e.settingValue is bool)
            {
                checkbox.Checked = (bool)e.settingValue;
            }
            else
            {
                checkbox.Checked = false;
            }
        }

        public static void saveSetting(string settingName, string settingValue)
        {
            SettingsEntity e = new SettingsEntity(settingName);
            // The constructor's load clears the name flag even when no row was found. Setting the
            // name again flags it, so an insert includes the settingName column.
            e.settingName = settingName;
            e.settingValue = settingValue;

            // Updates the existing row when the load found one and inserts otherwise.
            e.save();
        }

        public static void saveSetting(string settingName, bool settingValue)
        {
            SettingsEntity e = new SettingsEntity(settingName);
            e.settingName = settingName;
            e.settingValue = settingValue;

            e.save();
        }
    }
