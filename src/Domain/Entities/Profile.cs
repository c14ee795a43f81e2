/*
 * A Profile row with a name, an active flag and an integer key.
 */
namespace CORE.Domain.Entities
{
    public class Profile
    {
        public int IdProfile { get; set; }
        public string Name { get; set; }
        public bool FlActive { get; set; }
    }
}
