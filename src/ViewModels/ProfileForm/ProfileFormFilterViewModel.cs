/*
 * Filters profile-to-form links by profile id, form id and active flag.
 */
namespace CORE.BackOffice.UI.ViewModels.ProfileForm
{
    public class ProfileFormFilterViewModel
    {
        public int ID_PROFILE { get; set; }
        public int ID_FORM { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
