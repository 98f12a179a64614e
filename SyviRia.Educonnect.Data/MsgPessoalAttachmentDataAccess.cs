/*
 * Data access for IMsgPessoalAttachment records in the mobile database, relying only on the base
 * class's inherited operations.
 */
namespace SyviRia.Educonnect.Data
{
    using Common;
    using Lib.Xamarin.Data;
    using Model.EntityModel.Interface;

    public class MsgPessoalAttachmentDataAccess : RMSDataAccessBase<IMsgPessoalAttachment>, Interface.IMsgPessoalAttachmentDataAccess
    {
        public MsgPessoalAttachmentDataAccess() : base(EduconnectConstants.MobileDatabaseName)
        {
        }

    }
}
