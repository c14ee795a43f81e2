/*
 * Filter fields for users: profile id, name, login, email, document and active flag, all under
 * upper-case names unlike User's.
 */
namespace CORE.BackOffice.UI.ViewModels.User
{
    public class UserFilterViewModel
    {
        public int ID_PROFILE { get; set; }
        public string NAME_USER { get; set; }
        public string LOGIN_USER { get; set; }
        public string EMAIL { get; set; }
        public string DOCUMENT { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
