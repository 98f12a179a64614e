namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// A bank billet listed in the payment DTOs.
    /// </summary>
    public class BankBilletDto
    {
    }
}
