/*
 * One profile-to-form link as in ProfileXForm: the two integer keys, the create, delete, search
 * and update flags, the active flag and the creating user, under upper-case names.
 */
using System;

namespace CORE.BackOffice.UI.ViewModels.ProfileForm
{
    public class ProfileFormViewModel
    {
        public int ID_PROFILE_X_FORM { get; set; }
        public int ID_PROFILE { get; set; }
        public int ID_FORM { get; set; }
        public bool FL_CREATE { get; set; }
        public bool FL_DELETE { get; set; }
        public bool FL_SEARCH { get; set; }
        public bool FL_UPDATE { get; set; }
        public bool FL_ACTIVE { get; set; }
        public Guid CREATE_USER { get; set; }
    }
}
