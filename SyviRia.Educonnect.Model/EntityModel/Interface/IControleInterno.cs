/*
 * Holds the InstallationId and RegistrationID strings and extends no model base interface.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IControleInterno
    {
        string InstallationId { get; set; }
        string RegistrationID { get; set; }
    }
}
