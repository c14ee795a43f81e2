/*
 * Mirrors the Loja entity member for member, including CNPJ, description and the active flag.
 */
using System;

namespace CORE.BackOffice.UI.ViewModels.Loja
{
    public class LojaViewModel
    {
        public Guid IdLoja { get; set; }
        public string Nome { get; set; }
        public string CNPJ { get; set; }
        public string Descricao { get; set; }
        public bool FlActive { get; set; }
    }
}
