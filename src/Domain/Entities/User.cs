/*
 * A User row tied to a Profile through IdProfile. Funcionario.USERCienteVencExperiencia has this
 * type.
 */
using System;

namespace CORE.Domain.Entities
{
    public class User
    {
        public Guid IdUser { get; set; }
        public int IdProfile { get; set; }
        public Profile Profile { get; set; }
        public string Name { get; set; }
        public string Login { get; set; }
        public string Email { get; set; }
        public string Document { get; set; }
        public string Password { get; set; }
        public bool FlActive { get; set; }
    }
}
