/*
 * Filter fields for forms: id, name, description and active flag, under upper-case names.
 */
namespace CORE.BackOffice.UI.ViewModels.Form
{
    public class FormFilterViewModel
    {
        public int ID_FORM { get; set; }
        public string NAME_FORM { get; set; }
        public string DESC_FORM { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
