/*
 * Declares data access for notification attachments, adding nothing beyond the generic base
 * operations.
 */
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    public interface INotificationAttachmentDataAccess : IRMSDataAccessBase<Model.EntityModel.Interface.INotificationAttachment>
    {
    }
}
