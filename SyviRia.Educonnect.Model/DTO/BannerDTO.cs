namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// A banner the app shows; kept in the settings' ListaBanner.
    /// </summary>
    public class BannerDTO
    {
    }
}
