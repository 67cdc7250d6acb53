using Fdi.DataTypes;

namespace Fdi.Frame
{
    /// <summary>
    /// Functions to support storage of user settings in the calling application.
    /// </summary>
    /// <remarks>
    /// In case that the calling application already supports user settings within a profile concept,
    /// this operation is used to align this parameter file to the Frame application's profile.
    /// Otherwise the user settings will be handled as a separate entitity via individual API functions for loading and saving of settings.
    /// </remarks>
    public interface IUserSettings
    {
        /// <summary>
        /// Load user settings.
        /// </summary>
        /// <returns>User's settings.</returns>
        FdiList<UserSetting> LoadUserSettings();

        /// <summary>
        /// Save user settings.
        /// </summary>
        /// <param name="settings">The user's settings to save.</param>
        /// <remarks>The function may simply return if the calling application does not support this service.</remarks>
        void SaveUserSettings(FdiList<UserSetting> settings);
    }
}
