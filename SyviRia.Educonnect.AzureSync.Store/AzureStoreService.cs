/*
 * Sets up the offline sync client for messaging data. Initialize builds a local database file name
 * from the configured GUID and the current user code, then passes the configured host, that name
 * and the credentials to SetClient. DefineTableSyncTable registers the Categoria, ImagemMensagem
 * and MensagemIndividual types with the local store. The three table properties fetch the matching
 * sync tables from the client, and the manager classes resolve them through the dependency
 * container. Because the name is a hash of GUID and user code, a different user code on the same
 * configuration gets a different database file.
 */
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using SyviRia.Lib.Xamarin.AzureService;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Educonnect.AzureSync.Store.Interface;
using SyviRia.Educonnect.Data.Interface;
using SyviRia.Educonnect.Model;
using SyviRia.Educonnect.Model.AzureModel;
using SyviRia.Educonnect.Model.EntityModel;
using SyviRia.Educonnect.Model.EntityModel.Interface;

using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.SQLiteStore;
using Microsoft.WindowsAzure.MobileServices.Sync;
using Microsoft.WindowsAzure.MobileServices.Eventing;

namespace SyviRia.Educonnect.AzureSync.Store
{
    public class AzureStoreService : RMSAzureStoreServiceBase, IAzureStoreService
    {
        string _appTablesURL;
        public virtual string AppTablesURL
        {
            get => _appTablesURL;
            set => _appTablesURL = value;
        }

        public virtual IMobileServiceSyncTable<MensagemIndividual> MensagemIndividualTable
            => this.Client.GetSyncTable<MensagemIndividual>();

        public virtual IMobileServiceSyncTable<Categoria> CategoriaTable
            => this.Client.GetSyncTable<Categoria>();

        public virtual IMobileServiceSyncTable<ImagemMensagem> ImagemMensagemTable
            => this.Client.GetSyncTable<ImagemMensagem>();

        public AzureStoreService()
        {
        }

        public override void SetAuthToClient(string userAuthID, string token)
        {
            base.SetAuthToClient(userAuthID, token);
        }

        /// <summary>
        /// Each call registers one entity type with Store, so that its sync table can be used
        /// locally.
        /// </summary>
        public override void DefineTableSyncTable()
        {
            this.DefineCategoriaNotificacaoTable();
            this.DefineImagenMensagemTable();
            this.DefineMensagenIndividualTable();
        }

        public virtual void Initialize(string azureAddress, string userAuthId, string token)
        {
            IConfig configParam = RMSDependencyResolver.Container.GetService<IConfigDataAccess>().Get();

            // When no user is set, codUsuario is null and the key ends in a bare underscore: with
            // GUID "G" the key is "G_".
            string codUsuario = RMSDependencyResolver.Container.GetService<IEduConnectSettings>().Usuario?.CodUsuario;

            string storeKey = configParam.GUID + "_" + codUsuario;

            using (MD5 md5 = MD5.Create())
            {
                // MD5 always yields 16 bytes, which is exactly what the Guid(byte[]) constructor
                // takes. For non-ASCII user codes, the input bytes depend on Encoding.Default.
                byte[] data = md5.ComputeHash(Encoding.Default.GetBytes(storeKey));

                Guid hashGuid = new Guid(data);

                string newGuid = hashGuid.ToString();

                AppTablesURL = configParam.Host;

                // Guid.ToString gives the 36-character hyphenated form. Stripping the four hyphens
                // leaves 32 hex digits, so the file is named as those digits plus ".db".
                string dataBasename = RemoveSpecialCharacters(newGuid) + ".db";

                this.SetClient(AppTablesURL, dataBasename, userAuthId, token);
            }
        }

        /// <summary>
        /// Keeps only ASCII digits and letters and drops everything else, including accented
        /// letters. For example, "a1-b2_C!" becomes "a1b2C", and an empty input returns an empty
        /// string.
        /// </summary>
        static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();

            foreach (char c in str)
            {
                if ((c >= '0' && c <= '9') || (c >= 'A' && c <= 'Z') || (c >= 'a' && c <= 'z'))
                {
                    sb.Append(c);
                }
            }

            return sb.ToString();
        }

        /*
         * Define ImagemMensagemTable
         */
        public virtual void DefineImagenMensagemTable()
        {
            this.Store.DefineTable<ImagemMensagem>();
        }

        /*
        * Define MensagemIndividualTable
        */
        public virtual void DefineMensagenIndividualTable()
        {
            this.Store.DefineTable<MensagemIndividual>();
        }

        /*
        * Define CategoriaNotificacaoTable
        */
        public virtual void DefineCategoriaNotificacaoTable()
        {
            this.Store.DefineTable<Categoria>();
        }

        public override void InitializeSyncContextAsync()
            => base.InitializeSyncContextAsync();

        /// <summary>
        /// Events received from the mobile service library are ignored, since the body is empty.
        /// </summary>
        public override void AzurreMobileServiceEvent(IMobileServiceEvent e)
        { }
    }
}
