/*
 * Filter fields for Cargo; FL_ACTIVE is spelled unlike the entity's FlActive.
 */
using System;

namespace CORE.BackOffice.UI.ViewModels.Cargo
{
    public class CargoFilterViewModel
    {
        public Guid IdCargo { get; set; }
        public string Nome { get; set; }
        public bool FL_ACTIVE { get; set; }
    }
}
