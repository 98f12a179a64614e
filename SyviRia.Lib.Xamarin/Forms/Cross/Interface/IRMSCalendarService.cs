/*
 * Calendar contract in which adding an event returns a string ID that the open and existence-check
 * methods then take.
 */
using System;
namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSCalendarService
    {
        string AddMessageToCalendar(string messageTitle, string messageBody, DateTime startDate, DateTime endDate);

        void OpenCreatedEvent(string eventID, string barTintHexColor, string backHexColor);

        bool EventExists(string eventID);
    }
}
