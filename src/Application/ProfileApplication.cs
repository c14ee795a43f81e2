using CORE.Application.Interfaces;

namespace CORE.Application
{
    /// <summary>
    /// Implements the empty IProfileApplication interface and has no members of its own.
    /// </summary>
    public class ProfileApplication : IProfileApplication
    {
    }
}
