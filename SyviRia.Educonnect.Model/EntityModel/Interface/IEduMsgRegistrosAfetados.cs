/*
 * Result model carrying a single count, TotalRegistrosAfetados.
 */
using SyviRia.Lib.Xamarin.Model.Interface;

namespace SyviRia.Educonnect.Model.EntityModel.Interface
{
    public interface IEduMsgRegistrosAfetados : IRMSModelBase, IRMSModel
    {
        int TotalRegistrosAfetados { get; set; }
    }
}
