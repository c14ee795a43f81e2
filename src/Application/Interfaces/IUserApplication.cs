/*
 * Empty contract, implemented by UserApplication and passed to BaseController's constructor.
 */
namespace CORE.Application.Interfaces
{
    public interface IUserApplication
    {
    }
}
