using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Local records of personal-message attachments.
    /// </summary>
    public interface IMsgPessoalAttachmentDataAccess : IRMSDataAccessBase<IMsgPessoalAttachment>
    {
    }
}
