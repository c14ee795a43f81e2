/*
 * Empty contract, implemented by ConfigurationApplication and passed to BaseController's
 * constructor.
 */
namespace CORE.Application.Interfaces
{
    public interface IConfigurationApplication
    {
    }
}
