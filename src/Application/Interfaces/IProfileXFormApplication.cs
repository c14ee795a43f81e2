/*
 * Empty contract, implemented by ProfileXFormApplication and passed to BaseController's
 * constructor.
 */
namespace CORE.Application.Interfaces
{
    public interface IProfileXFormApplication
    {
    }
}
