/*
 * Filter fields for profiles: id, name and active flag, under upper-case names.
 */
namespace CORE.BackOffice.UI.ViewModels.Profile
{
    public class ProfileFilterViewModel
    {
        public int ID_PROFILE { get; set; }
        public string NAME_PROFILE { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
