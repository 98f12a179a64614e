/*
 * Card kinds; Nenhum = 0 is the value an unset field holds by default.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public enum CardTypeEnum
    {
        Nenhum = 0,
        Credito = 1,
        Debito = 2
    }
}
