/*
 * Provides notification attachment data access on the mobile database. It has no queries of its
 * own and inherits every operation from the generic base; the constructor only picks the database
 * by its constant.
 */
#region Using
using SyviRia.Educonnect.Common;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data;
#endregion

namespace SyviRia.Educonnect.Data
{
    public class NotificationAttachmentDataAccess : RMSDataAccessBase<INotificationAttachment>, INotificationAttachmentDataAccess
    {
        #region Constructors
        public NotificationAttachmentDataAccess() : base(EduconnectConstants.MobileDatabaseName)
        {

        }
        #endregion
    }
}
