/*
 * Return codes numbered from 1, so an unset field's 0 matches no member.
 */
namespace SyviRia.Educonnect.Model.DTO.Financeiro
{
    public enum EduPaymentHubRetornoEnum
    {
        QrCodeGerado = 1,
        QrCodeNaoGerado = 2,
        SemTPD = 3,
        ErroTPD = 4
    }
}
