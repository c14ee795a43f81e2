/*
 * Empty contract, implemented by FormApplication and passed to BaseController's constructor.
 */
namespace CORE.Application.Interfaces
{
    public interface IFormApplication
    {
    }
}
