/*
 * Carries a configuration id, system name and color under upper-case names, unlike
 * ConfigurationSystem's.
 */
namespace CORE.BackOffice.UI.ViewModels.Configuration
{
    public class ConfigurationViewModel
    {
        public int ID_CONFIGURATION_SYSTEM { get; set; }
        public string NAME_SYSTEM { get; set; }
        public string COLOR_SYSTEM { get; set; }
    }
}
