/*
 * Form fields under upper-case names that differ from the member names of the Form entity.
 */
namespace CORE.BackOffice.UI.ViewModels.Form
{
    public class FormViewModel
    {
        public int ID_FORM { get; set; }
        public string NAME_FORM { get; set; }
        public string DESC_FORM { get; set; }
        public string ICON_FORM { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
