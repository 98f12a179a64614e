using System;
using SyviRia.Educonnect.Model.EntityModel.Interface;
using SyviRia.Lib.Xamarin.Model.Interface;
using SQLite;

namespace SyviRia.Educonnect.Model.EntityModel
{
    /// <summary>
    /// Modelo base para as classes de retorno de API
    /// </summary>
    public class BaseCloudModel : IBaseCloudModel, IRMSModelBase
    {
        /// <summary>
        /// ID do Registro
        /// </summary>
        [PrimaryKey, AutoIncrement, Column("_id")]
        public int _id { get; set; }

        /// <summary>
        /// Id do registro na API
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Data de criação
        /// </summary>
        public DateTimeOffset? CreatedAt { get; set; }

        /// <summary>
        /// Data de atualização
        /// </summary>
        public DateTimeOffset? UpdatedAt { get; set; }

        /// <summary>
        /// Indica se o registro foi excluído
        /// </summary>
        public bool Deleted { get; set; }
    }
}
