/*
 * A Cargo row as read by Dapper; only rows with FlActive set appear in the drop-down.
 */
using System;

namespace CORE.Domain.Entities
{
    public class Cargo
    {
        public Guid IdCargo { get; set; }
        public string Nome { get; set; }
        public bool FlActive { get; set; }
    }
}
