namespace SyviRia.Educonnect.Model.DTO
{
    /// <summary>
    /// A student context of the signed-in user.
    /// </summary>
    public class ContextoAlunoDTO
    {
    }
}
