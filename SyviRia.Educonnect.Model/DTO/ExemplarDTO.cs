namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// A copy of a library publication.
    /// </summary>
    public class ExemplarDTO
    {
    }
}
