/*
 * Empty contract, implemented by ProfileApplication and passed to BaseController's constructor.
 */
namespace CORE.Application.Interfaces
{
    public interface IProfileApplication
    {
    }
}
