/*
 * Holds a system name and a color under an integer key.
 */
namespace CORE.Domain.Entities
{
    public class ConfigurationSystem
    {
        public int IdConfigurationSystem { get; set; }
        public string Name { get; set; }
        public string ColorSystem { get; set; }
    }
}
