using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Data.Interface;

namespace SyviRia.Educonnect.Data.Interface
{
    /// <summary>
    /// Local records of the calendar events linked to notices.
    /// </summary>
    public interface ICalendarServiceDataAccess : IRMSDataAccessBase<IEventoMensagem>
    {
    }
}
