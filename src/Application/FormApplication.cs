/*
 * Implements the empty IFormApplication interface and has no members of its own.
 */
using CORE.Application.Interfaces;

namespace CORE.Application
{
    public class FormApplication : IFormApplication
    {
    }
}
