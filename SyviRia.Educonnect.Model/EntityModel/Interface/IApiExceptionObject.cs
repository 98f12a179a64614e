/*
 * Defines an error payload: code, message, detail message, details and help URL, all as strings.
 */
namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IApiExceptionObject
    {
        string Code { get; set; }
        string DetailMessage { get; set; }
        string Details { get; set; }
        string HelpUrl { get; set; }
        string Message { get;  set; }
    }
}
