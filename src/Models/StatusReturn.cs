/*
 * Three outcome levels, numbered from 0: Success, Warning and Error.
 */
namespace CORE.BackOffice.UI.Models
{
    public enum StatusReturn
    {
        Success,
        Warning,
        Error
    }
}
