namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// A card kept in the digital wallet.
    /// </summary>
    public class DigitalWalletDto
    {
    }
}
