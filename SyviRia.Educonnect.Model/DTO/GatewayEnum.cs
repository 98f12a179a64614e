/*
 * Gateway codes are fixed at 6 and 7, so a default 0 matches no member.
 */
namespace SyviRia.Educonnect.Model.DTO
{
    public enum GatewayEnum
    {
        CyberSource = 6,
        Adyen = 7
    }
}
