namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// A context the signed-in user is allowed to use.
    /// </summary>
    public class EduContextUserDTO
    {
    }
}
