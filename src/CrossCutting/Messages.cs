/*
 * Portuguese success texts for create, edit and delete, shared as constants.
 */
namespace CORE.BackOffice.UI.CrossCutting
{
    public static class Messages
    {
        public const string CreateSuccess = "Registro incluído com sucesso!";
        public const string EditSuccess = "Registro alterado com sucesso!";
        public const string DeleteSuccess = "Registro excluído com sucesso!";
    }
}
