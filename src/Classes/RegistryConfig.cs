using Microsoft.Win32;

namespace Priritia.DesktopSearch.RenbeVio.Classes
{
    /// <summary>
    /// Keeps the program's settings per user in the registry, under Constants.PriritiaRegistryKey.
    /// </summary>
    public class RegistryConfig
    {
        private RegistryConfig() { }

        /// <summary>
        /// Returns the stored setting, or null when it was never set.
        /// </summary>
        public static string GetApplicationSetting(string p_Name)
        {
            using (RegistryKey v_Key = Registry.CurrentUser.OpenSubKey(Constants.PriritiaRegistryKey, false))
            {
                object v_Value = v_Key != null ? v_Key.GetValue(p_Name) : null;
                return v_Value != null ? v_Value.ToString() : null;
            }
        }

        public static void SetApplicationSetting(string p_Name, string p_Value)
        {
            using (RegistryKey v_Key = Registry.CurrentUser.CreateSubKey(Constants.PriritiaRegistryKey))
            {
                v_Key.SetValue(p_Name, p_Value);
            }
        }
    }
}
