/*
 * Mirrors the Cargo entity member for member: key, name and active flag.
 */
using System;

namespace CORE.BackOffice.UI.ViewModels.Cargo
{
    public class CargoViewModel
    {
        public Guid IdCargo { get; set; }
        public string Nome { get; set; }
        public bool FlActive { get; set; }
    }
}
