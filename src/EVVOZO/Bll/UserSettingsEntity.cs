/*
 * Adds nothing to UserSettings except passing on its two constructors.
 */
namespace EVVOZO.Bll{
public class UserSettingsEntity : EVVOZO.Dal.UserSettings {
	public UserSettingsEntity(string settingName, int userID) : base(settingName, userID) {}
	public UserSettingsEntity() {}
}
}
