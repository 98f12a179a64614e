/*
 * Links a calendar event id to an individual message id, both held as strings.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IEventoMensagem : IRMSModelBase, IRMSModel
    {
        string IdEventoCalendario { get; set; }
        string IdMensagemIndividual { get; set; }
    }
}
