/*
 * A Loja row; only active rows are listed, sorted by Nome, for the drop-down.
 */
using System;

namespace CORE.Domain.Entities
{
    public class Loja
    {
        public Guid IdLoja { get; set; }
        public string Nome { get; set; }
        public string CNPJ { get; set; }
        public string Descricao { get; set; }
        public bool FlActive { get; set; }
    }
}
