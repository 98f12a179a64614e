/*
 * Data access for IEventoMensagem records in the mobile database, using only the base class's
 * inherited operations.
 */
namespace SyviRia.Educonnect.Data
{
    using Common;
    using Lib.Xamarin.Data;
    using Model.EntityModel.Interface;

    public class CalendarServiceDataAccess : RMSDataAccessBase<IEventoMensagem>, Interface.ICalendarServiceDataAccess
    {
        public CalendarServiceDataAccess() : base(EduconnectConstants.MobileDatabaseName)
        {
        }

    }
}
