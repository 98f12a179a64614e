using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model;

namespace SyviRia.Educonnect.Model.EntityModel
{
	/// <summary>
	/// Representa a quantidade de registros afetados pelo comando no serviço.
	/// </summary>
	public class EduMsgRegistrosAfetados : RMSModelBase, IEduMsgRegistrosAfetados
	{
		#region IEduMsgRegistrosAfetados Properties

		/// <summary>
		/// Quantidade de registros afetados pelo do serviço.
		/// </summary>
		public int TotalRegistrosAfetados { get; set; }

	    #endregion IEduMsgRegistrosAfetados Properties
    }
}
