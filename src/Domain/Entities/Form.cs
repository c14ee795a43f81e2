/*
 * A Form row with a name, description, icon and active flag; ProfileXForm refers to it through
 * IdForm.
 */
namespace CORE.Domain.Entities
{
    public class Form
    {
        public int IdForm { get; set; }
        public string Name { get; set; }
        public string Descricao { get; set; }
        public string Icon { get; set; }
        public bool FlActive { get; set; }
    }
}
