/*
 * Numbers menu entries explicitly from 1 to 10, so no entry maps to zero.
 */
namespace SyviRia.Educonnect.Model.Enums
{
    public enum MenuEnum
    {
        Notificacao = 1,
        Mensagem = 2,
        Academico = 3,
        Financeiro = 4,
        Agenda = 5,
        Biblioteca = 6,
        Perfil = 7,
        CompartilharApp = 8,
        CheckInAula = 9,
        Carteirinha = 10
    }
}
