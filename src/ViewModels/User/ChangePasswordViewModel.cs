/*
 * Carries a single Password string, the only field of this view model.
 */
namespace CORE.BackOffice.UI.ViewModels.User
{
    public class ChangePasswordViewModel
    {
        public string Password { get; set; }
    }
}
