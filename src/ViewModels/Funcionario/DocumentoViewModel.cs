/*
 * Exposes only a Documento's key and name; Caminho and Extensao stay on the entity.
 */
namespace CORE.BackOffice.UI.ViewModels.Funcionario
{
    public class DocumentoViewModel
    {
        public int IdDocumento { get; set; }
        public string Nome { get; set; }
    }
}
