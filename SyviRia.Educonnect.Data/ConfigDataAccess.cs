/*
 * Stores app configuration records in the mobile database and keeps exactly one of them marked as
 * current. Save clears the current flag on every stored record, fills in derived addresses, reuses
 * the key of a matching stored record, and publishes the model to IEduConnectSettings. Get returns
 * the current record, or builds one from in-memory defaults when none exists or its Host or GUID
 * is blank. Both methods also set IEduConnectSettings.Config, so reading the config updates the
 * shared settings as well.
 */
namespace SyviRia.Educonnect.Data
{
    using Common;
    using Lib.Xamarin.Common.DependencyService;
    using Lib.Xamarin.Data;
    using Model;
    using Model.EntityModel.Interface;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    public class ConfigDataAccess : RMSDataAccessBase<IConfig>, Interface.IConfigDataAccess
    {
        /// <summary>
        /// Defaults copied into a fallback config by Get; _guid stays null unless Save or the Guid
        /// setter has assigned it.
        /// </summary>
        private string _guid;
        private string host = "https://service.example";
        private int _precisaoGPS = 100;
        private int _timeoutGPS = 5000;
        private int _horaInicioServico = 15;
        private int _intervaloExecucaoServico = 15;

        public ConfigDataAccess() : base(EduconnectConstants.MobileDatabaseName) { }
        public ConfigDataAccess(string dbName) : base(dbName) { }

        public override void Save(IConfig model)
        {
            // Every stored config loses its current flag first, so only the model saved below ends
            // up marked current.
            var configs = GetAll();
            foreach (var item in configs)
            {
                item.IsCurrentConfig = false;
                base.Save(item);
            }

            this.Host = model.Host;
            this.Guid = model.GUID;

            // These are derived from the Host just assigned. For example, Host "h" gives
            // AzureAddress "h" and APIAdrres "h/api/".
            model.AzureAddress = this.azureAddress;
            model.APIAdrres = this.apiAdrres;

            // When GUIDDefault is empty, GUID is used for the lookup instead.
            string guidFind = string.IsNullOrEmpty(model.GUIDDefault) ? model.GUID : model.GUIDDefault;
            //Adiciona a chaver primária na config caso esteja na base
            var configQuery = base.Get(f => f.GUID == guidFind
                                            && model.Host != null
                                            && f.Host.ToUpper() == model.Host.ToUpper()).FirstOrDefault();
            // Copying the stored record's _id onto the model makes it carry the key of the
            // matching stored row, which is matched by GUID and a case-insensitive Host.
            if (configQuery != null)
            {
                model._id = configQuery._id;
            }
            model.IsCurrentConfig = true;

            RMSDependencyResolver.Container
                             .GetService<IEduConnectSettings>()
                             .Config = model;

            base.Save(model);
        }

        /// <summary>
        /// The container instance is the result only if the query throws; otherwise it is replaced
        /// by the stored current config or the default-filled fallback.
        /// </summary>
        public virtual IConfig Get()
        {
            IConfig result = RMSDependencyResolver
                .Container.GetService<IConfig>();

            try
            {
                result = base.Get(f => f.IsCurrentConfig).FirstOrDefault();
                if (result == null ||
                    string.IsNullOrWhiteSpace(result.Host) ||
                    string.IsNullOrWhiteSpace(result.GUID))
                {
                    result = RMSDependencyResolver
                        .Container.GetService<IConfig>();

                    result.Host = this.Host;
                    result.GUID = this.Guid;
                    result.AzureAddress = azureAddress;
                    result.APIAdrres = apiAdrres;
                    result.PrecisaoGPS = this.precisaoGPS;
                    result.TimeoutGPS = this.timeoutGPS;
                    result.HoraInicioExecucaoServicoBackground = this.HoraInicioServico;
                    result.InterValoExecucaoBackground = this.IntervaloExecucaoServico;

                    result.IsCurrentConfig = true;
                }
            }
            catch
            {
                // The settings are also updated on failure, so they hold whatever result held when
                // the exception occurred.
                RMSDependencyResolver.Container
                             .GetService<IEduConnectSettings>()
                             .Config = result;

                return result;
            }

            RMSDependencyResolver.Container
                             .GetService<IEduConnectSettings>()
                             .Config = result;

            return result;
        }

        /// <summary>
        /// Matching records are collected before any are deleted; the return value adds up the
        /// counts reported by base.Delete.
        /// </summary>
        public int DeleteAll(string guid)
        {
            var listKeys = new List<IConfig>();
            var configs = GetAll();
            foreach (var item in configs)
            {
                if (Convert.ToString(item.GUID) == Convert.ToString(guid))
                {
                    listKeys.Add(item);
                }
            }

            int numberOfRecords = 0;
            foreach (var item in listKeys)
            {
                numberOfRecords += base.Delete(item._id);
            }

            return numberOfRecords;
        }

        public virtual string Host
        {
            get { return host; }
            set
            {
                host = value;
            }
        }
        private int precisaoGPS => _precisaoGPS;
        private int timeoutGPS => _timeoutGPS;
        private int HoraInicioServico => _horaInicioServico;
        private int IntervaloExecucaoServico => _intervaloExecucaoServico;
        /// <summary>
        /// A null Host becomes an empty string here, but apiAdrres below has no such check, so a
        /// null Host gives "/api/".
        /// </summary>
        private string azureAddress => Host == null ? "" : Host;
        public string apiAdrres => Host + "/api/";
        public virtual string Guid
        {
            get { return _guid; }
            set
            {
                _guid = value;
            }
        }
    }
}
