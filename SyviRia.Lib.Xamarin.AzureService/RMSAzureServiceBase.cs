/*
 * Generic data access for models derived from RMSAzureModelBase, working either on a local sync
 * table (offline) or on the remote table reached through a MobileServiceClient (online). Which
 * mode applies is decided only by the initializer that last ran; until one runs, the mode is null
 * and every operation is refused. The plain methods (DeleteAsync, GetTasksAsync, SaveAsync,
 * SyncAsync and the rest) check their setup with ValidateService and let exceptions reach the
 * caller. The Azure-prefixed methods check with ValidateReturnService and turn every failure into
 * a return object carrying a status code, a translated message and the exception. Sync methods
 * work only in offline mode: they push queued local changes and pull server rows, and they resolve
 * failed push items one by one.
 */
using Microsoft.WindowsAzure.MobileServices;
using Microsoft.WindowsAzure.MobileServices.Sync;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Service;
using System.Net.Http;
using System.Linq;
using System.Collections.ObjectModel;
using SyviRia.Lib.Xamarin.AzureService.Interface;

namespace SyviRia.Lib.Xamarin.AzureService
{
    /// <summary>
    /// T must derive from RMSAzureModelBase, which supplies the Id that decides insert or update
    /// and the CreatedAt used to order paged queries.
    /// </summary>
    public class RMSAzureServiceBase<T> : IRMSAzureServiceBase<T> where T : RMSAzureModelBase
    {
        /// <summary>
        /// Three-state mode flag. Null means no initializer has run, true means the offline sync
        /// table and false means the online client. Every operation checks it before touching
        /// either table field.
        /// </summary>
        private bool? _isStorage = null;
        /// <summary>
        /// Type name of the model, captured once and placed into every translated error message and
        /// sync log text.
        /// </summary>
        private string _azureModelName = typeof(T).Name;
        public bool? IsStorage
        { get { return _isStorage; } }

        /// <summary>
        /// Query identifier passed to PullAsync, under which the sync context records how far
        /// incremental pulls have progressed. It is public and settable, but
        /// InitializeOfflineTableData overwrites it, and offline mode refuses to run while it is
        /// blank.
        /// </summary>
        public string QueryID { get; set; }

        /// <summary>
        /// Client for online mode; each operation asks it for a fresh table of T.
        /// </summary>
        private MobileServiceClient _onlineTableData;
        /// <summary>
        /// Local sync table for offline mode; reads and writes go to the local store, and its
        /// client's SyncContext carries the push and pull traffic.
        /// </summary>
        private IMobileServiceSyncTable<T> _offlineTableData;

        /// <summary>
        /// Leaves the mode null, so InitializeOfflineTableData or InitializeOnlineTableData must be
        /// called before any operation. Otherwise ValidateService throws and ValidateReturnService
        /// reports InternalServerError.
        /// </summary>
        public RMSAzureServiceBase()
        {

        }

        #region Construtores parametridados

        public RMSAzureServiceBase(string applicationURL, MobileServiceUser authUser)
        {
            InitializeOnlineTableData(applicationURL, authUser);
        }

        public RMSAzureServiceBase(IMobileServiceSyncTable<T> azureTable)
        {
            InitializeOfflineTableData(azureTable);
        }
        #endregion

        #region inicializadores do objeto

        /// <summary>
        /// Switches the instance to offline mode. It does not clear an online client set earlier;
        /// that client just stops being used.
        /// </summary>
        public void InitializeOfflineTableData(IMobileServiceSyncTable<T> azureTable)
        {
            _isStorage = true;
            // Derives the default pull query id from the table name: a table named "Order" gives
            // "AllOrders". Any QueryID assigned before this call is replaced.
            QueryID = "All" + azureTable.TableName + "s";
            _offlineTableData = azureTable;
        }

        /// <summary>
        /// Switches to online mode. QueryID and any earlier sync table are left as they were, and
        /// the online path never reads them.
        /// </summary>
        public void InitializeOnlineTableData(string applicationURL, MobileServiceUser authUser)
        {
            _isStorage = false;
            // Every call builds a new client, and CurrentUser is set on it so that requests
            // through it carry the given user's authentication.
            _onlineTableData = new MobileServiceClient(applicationURL);
            _onlineTableData.CurrentUser = authUser;
        }
        #endregion

        #region pesquisa na nuvem

        /// <summary>
        /// Deletes through whichever mode is active. Each catch ends in a bare throw, so the caller
        /// gets the original exception with its stack intact.
        /// </summary>
        public virtual async Task DeleteAsync(T azureModel)
        {
            ValidateService();
            try
            {
                // Value cannot be null here, because ValidateService throws when no mode is set.
                if (_isStorage.Value)
                {
                    await _offlineTableData.DeleteAsync(azureModel);
                }
                else
                {
                    await _onlineTableData.GetTable<T>().DeleteAsync(azureModel);
                }

            }
            catch (MobileServicePreconditionFailedException ex)
            {
                var fd = "DeleteAsync  MobileServicePreconditionFailedException : Failed " + Environment.NewLine + ex.Message;
                throw;
            }
            catch (MobileServiceConflictException ex)
            {
                var fd = "DeleteAsync  MobileServiceConflictException : Failed " + Environment.NewLine + ex.Message;
                throw;
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                var fd = "DeleteAsync  MobileServiceInvalidOperationException : Failed " + Environment.NewLine + ex.Message;
                var status = ex.Response.StatusCode;
                throw;
            }
            catch (Exception ex)
            {
                var fd = "DeleteAsync  Exception : Failed " + Environment.NewLine + ex.Message + Environment.NewLine + ex.InnerException;
                throw;
            }
        }

        /// <summary>
        /// Returns at most 100 matching rows in no specified order. The body runs inside Task.Run,
        /// so the query starts on a thread-pool thread.
        /// </summary>
        public virtual async Task<List<T>> GetTasksAsync(Expression<Func<T, bool>> query)
        {
            ValidateService();
            return await Task.Run(async () =>
            {
                if (_isStorage.Value)
                {
                    return await _offlineTableData.Where(query)
                                   .Take(100)
                                   .ToListAsync();
                }
                else
                {
                    return await _onlineTableData.GetTable<T>().Where(query).Take(100).ToListAsync();
                }
            });
        }

        /// <summary>
        /// Paging variant: filters first, then sorts newest first by CreatedAt, then skips and
        /// takes. With take 20 and skip 40 it returns the 41st to 60th newest matching rows.
        /// </summary>
        public virtual async Task<List<T>> GetTasksAsync(Expression<Func<T, bool>> query, int take, int skip)
        {
            ValidateService();
            return await Task.Run(async () =>
            {
                if (_isStorage.Value)
                {
                    return await _offlineTableData.CreateQuery().Where(query)
                                                   .OrderByDescending(f => f.CreatedAt)
                                                   .Skip(skip)
                                                   .Take(take)
                                                   .ToListAsync();
                }
                else
                {
                    return await _onlineTableData.GetTable<T>().CreateQuery().Where(query)
                                                   .OrderByDescending(f => f.CreatedAt)
                                                   .Skip(skip)
                                                   .Take(take)
                                                   .ToListAsync();
                }

            });
        }

        /// <summary>
        /// Loads every matching row and keeps the first, so a broad filter still transfers the
        /// whole result. No ordering is applied, and it returns null when nothing matches.
        /// </summary>
        public virtual async Task<T> GetFirstTasksAsync(Expression<Func<T, bool>> query)
        {
            ValidateService();

            T responseContent = null;
            List<T> response;

            if (_isStorage.Value)
            {
                response = await _offlineTableData.Where(query).ToListAsync();
            }
            else
            {
                response = await _onlineTableData.GetTable<T>().Where(query).ToListAsync();
            }

            // The null-conditional makes a null list return null, the same result as an empty
            // list.
            responseContent = response?.FirstOrDefault();
            return responseContent;
        }      

        /// <summary>
        /// Save nuvem ou offline
        /// </summary>
        /// <param name="azureModel"></param>
        public virtual async Task SaveAsync(T azureModel)
        {
            // Throws before any write if the mode or its table is not set up.
            ValidateService();
            if (_isStorage.Value)
            {
                // A null Id marks a new record, which is inserted; any non-null Id, including an
                // empty string, goes to update. In offline mode both calls only queue the change
                // in the sync context until a push sends it.
                if (azureModel.Id == null)
                {
                    await _offlineTableData.InsertAsync(azureModel);
                }
                else
                {
                    await _offlineTableData.UpdateAsync(azureModel);
                }
            }
            else
            {
                if (azureModel.Id == null)
                {
                    await _onlineTableData.GetTable<T>().InsertAsync(azureModel);
                }
                else
                {
                    await _onlineTableData.GetTable<T>().UpdateAsync(azureModel);
                }
            }
        }

        /// <summary>
        /// Offline only. Note the order: the mode test comes before validation, so online mode
        /// returns silently, while an unset mode (null == false is false) falls through to
        /// ValidateService and throws.
        /// </summary>
        public virtual async Task SyncAsync(Expression<Func<T, bool>> query)
        {
            if (_isStorage == false)
                return;

            ValidateService();

            ReadOnlyCollection<MobileServiceTableOperationError> errosList = null;
            StringBuilder errors = new StringBuilder();
            var messageException = @"Erro SyncAsync RMSAzureServiceBase <" + _azureModelName + ">:" + Environment.NewLine +
                                   " QueryID: " + QueryID + Environment.NewLine +
                                   " Tipo Exceção:  {0}" + Environment.NewLine +
                                   " Exception Message: {1}" + Environment.NewLine +
                                   " Inner Exception Message: {2}";

            IMobileServiceTableQuery<T> mobileQuery;

            // A null filter pulls the whole table.
            if (query != null)
                mobileQuery = _offlineTableData.Where(query);
            else
                mobileQuery = _offlineTableData.CreateQuery();

            try
            {
                // Pushes all queued local changes of every table sharing this sync context before
                // pulling. Server rows therefore arrive after local edits have been sent.
                await _offlineTableData.MobileServiceClient.SyncContext.PushAsync();
                // Passing QueryID makes the pull incremental: the sync context keeps the last
                // update timestamp per query id and fetches only newer rows. A different id starts
                // over from the beginning.
                await _offlineTableData.PullAsync(QueryID, mobileQuery);
            }
            catch (MobileServicePreconditionFailedException ex)
            {
                errors.AppendLine(string.Format(messageException, "MobileServicePreconditionFailedException", ex != null && ex.Message != null ? ex.Message : "null", ex != null && ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                throw;
            }
            catch (MobileServiceConflictException ex)
            {
                errors.AppendLine(string.Format(messageException, "MobileServiceConflictException", ex != null && ex.Message != null ? ex.Message : "null", ex != null && ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                throw;
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                errors.AppendLine(string.Format(messageException, "MobileServiceInvalidOperationException", ex != null && ex.Message != null ? ex.Message : "null", ex != null && ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                errors.AppendLine(ex.Source);
                errors.AppendLine(ex.HResult.ToString());
                errors.AppendLine(ex.Response.StatusCode.ToString());
                var content = await ex.Response.Content.ReadAsStringAsync();
                var status = ex.Response.StatusCode;
                throw;
            }
            catch (MobileServicePushFailedException ex)
            {
                errors.AppendLine(string.Format(messageException, "MobileServicePushFailedException", ex != null && ex.Message != null ? ex.Message : "null", ex != null && ex.InnerException != null ? ex.InnerException.Message : string.Empty));

                // PushResult may be absent, in which case there is nothing to resolve.
                if (ex.PushResult != null)
                {
                    errosList = ex.PushResult.Errors;
                }

                if (errosList != null)
                {
                    try
                    {
                        foreach (var error in errosList)
                        {
                            // Update errors that carry the server's row are cancelled, and the
                            // local item is replaced with that server copy, removing the operation
                            // from the queue.
                            if (error.OperationKind == MobileServiceTableOperationKind.Update && error.Result != null)
                            {
                                await error.CancelAndUpdateItemAsync(error.Result);
                                errors.AppendLine(string.Format(messageException, " -> Update failed, reverting to server's copy", error.RawResult, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                            }
                            else if (error.OperationKind == MobileServiceTableOperationKind.Delete && error.Result != null)
                            {
                                errors.AppendLine(string.Format(messageException, " ->  Error delete  ", error.RawResult, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                            }
                            else
                            {
                                // Every other failure, including an update without a server
                                // result, is cancelled, and the local change is dropped.
                                await error.CancelAndDiscardItemAsync();
                                errors.AppendLine(string.Format(messageException, " ->  Discard local change ", error.RawResult, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            catch (Exception ex)
            {
                var fd = "SyncAsync  Exception : Failed  QUERY:" + QueryID + Environment.NewLine + ex.Message + Environment.NewLine + ex.InnerException;
                throw;
            }
        }
        #endregion
        #region pesquisa na nuvem

        /// <summary>
        /// Never throws for configuration or table errors. The outcome is reported through Success,
        /// StatusCode, Message and Exception on the returned object.
        /// </summary>
        public virtual async Task<RMSWebServiceBaseReturn> AzureDeleteAsync(T azureModel)
        {
            var tReturn = new RMSWebServiceBaseReturn();

            try
            {
                // ValidateReturnService first resets the object to success (OK, "OK"), so a return
                // reaching the end of the try reports success.
                tReturn = ValidateReturnService(tReturn);

                if (tReturn.Success == false)
                    return tReturn;

                if (_isStorage.Value)
                {
                    await _offlineTableData.DeleteAsync(azureModel);
                }
                else
                {
                    await _onlineTableData.GetTable<T>().DeleteAsync(azureModel);
                }

                return tReturn;
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                tReturn = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureDeleteAsync");
            }
            catch (Exception ex)
            {
                tReturn = TrataMensagemExcecao(tReturn, ex, "AzureDeleteAsync");
            }

            return tReturn;
        }

        /// <summary>
        /// Result-returning counterpart of GetTasksAsync: at most 100 rows, unordered. On failure
        /// Content keeps whatever value the new object had.
        /// </summary>
        public virtual async Task<RMSWebServiceListReturn<T>> AzureGetAsync(Expression<Func<T, bool>> query)
        {
            var tReturn = new RMSWebServiceListReturn<T>();

            try
            {
                if (ValidateReturnService(tReturn).Success == false)
                    return tReturn;

                if (_isStorage.Value)
                {
                    tReturn.Content = await _offlineTableData.Where(query)
                                               .Take(100)
                                               .ToListAsync();
                }
                else
                {
                    tReturn.Content = await _onlineTableData.GetTable<T>().Where(query)
                                               .Take(100)
                                               .ToListAsync();
                }


            }
            catch (MobileServiceInvalidOperationException ex)
            {
                // The helpers update the object they are given and return it typed as the base
                // class, so the three fields are copied back onto the list-typed result.
                var ret = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureGetAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }
            catch (Exception ex)
            {
                var ret = TrataMensagemExcecao(tReturn, ex, "AzureGetAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }

            return tReturn;
        }

        /// <summary>
        /// Same filter, newest-first sort, skip and take order as the throwing paging overload.
        /// </summary>
        public virtual async Task<RMSWebServiceListReturn<T>> AzureGetAsync(Expression<Func<T, bool>> query, int take, int skip)
        {
            var tReturn = new RMSWebServiceListReturn<T>();

            try
            {
                // If validation fails, tReturn is returned at once, already carrying the failure
                // fields that the validator wrote into it.
                var returnError = ValidateReturnService(tReturn);
                if (returnError.Success == false)
                    return tReturn;

                tReturn.Success = returnError.Success;
                tReturn.StatusCode = returnError.StatusCode;
                tReturn.Message = returnError.Message;

                if (_isStorage.Value)
                {
                    tReturn.Content = await _offlineTableData.CreateQuery().Where(query)
                                               .OrderByDescending(f => f.CreatedAt)
                                               .Skip(skip)
                                               .Take(take)
                                               .ToListAsync();
                }
                else
                {
                    tReturn.Content = await _onlineTableData.GetTable<T>().CreateQuery().Where(query)
                                               .OrderByDescending(f => f.CreatedAt)
                                               .Skip(skip)
                                               .Take(take)
                                               .ToListAsync();
                }
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                var ret = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureGetAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }
            catch (Exception ex)
            {
                var ret = TrataMensagemExcecao(tReturn, ex, "AzureGetAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }

            return tReturn;
        }

        /// <summary>
        /// Loads all matches and keeps the first. When nothing matches, Content is null while
        /// Success stays true, so callers must check Content as well.
        /// </summary>
        public virtual async Task<RMSWebServiceReturn<T>> AzureGetFirstAsync(Expression<Func<T, bool>> query)
        {
            var tReturn = new RMSWebServiceReturn<T>();

            try
            {
                if (ValidateReturnService(tReturn).Success == false)
                    return tReturn;

                if (_isStorage.Value)
                {
                    var response = await _offlineTableData.Where(query).ToListAsync();
                    tReturn.Content = response.FirstOrDefault();
                }
                else
                {
                    var response = await _onlineTableData.GetTable<T>().Where(query).ToListAsync();
                    tReturn.Content = response.FirstOrDefault();
                }
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                var ret = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureGetFirstAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }
            catch (Exception ex)
            {
                var ret = TrataMensagemExcecao(tReturn, ex, "AzureGetFirstAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }

            return tReturn;
        }

        /// <summary>
        /// Looks a single row up by id through the active mode.
        /// </summary>
        public virtual async Task<RMSWebServiceReturn<T>> AzureGetAsync(string id)
        {
            var tReturn = new RMSWebServiceReturn<T>();

            try
            {
                if (ValidateReturnService(tReturn).Success == false)
                    return tReturn;

                if (_isStorage.Value)
                {
                    tReturn.Content = await _offlineTableData.LookupAsync(id);
                }
                else
                {
                    tReturn.Content = await _onlineTableData.GetTable<T>().LookupAsync(id);
                }
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                var ret = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureGetFirstAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }
            catch (Exception ex)
            {
                var ret = TrataMensagemExcecao(tReturn, ex, "AzureGetFirstAsync");
                tReturn.StatusCode = ret.StatusCode;
                tReturn.Success = ret.Success;
                tReturn.Message = ret.Message;
            }

            return tReturn;
        }

        /// <summary>
        /// Result-returning counterpart of SaveAsync, with the same rule: a null Id inserts,
        /// anything else updates.
        /// </summary>
        public virtual async Task<RMSWebServiceBaseReturn> AzureSaveAsync(T azureModel)
        {
            var tReturn = new RMSWebServiceBaseReturn();

            try
            {
                tReturn = ValidateReturnService(tReturn);

                if (tReturn.Success == false)
                    return tReturn;

                if (_isStorage.Value)
                {
                    if (azureModel.Id == null)
                    {
                        await _offlineTableData.InsertAsync(azureModel);
                    }
                    else
                    {
                        await _offlineTableData.UpdateAsync(azureModel);
                    }
                }
                else
                {
                    if (azureModel.Id == null)
                    {
                        await _onlineTableData.GetTable<T>().InsertAsync(azureModel);
                    }
                    else
                    {
                        await _onlineTableData.GetTable<T>().UpdateAsync(azureModel);
                    }
                }
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                tReturn = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureSaveAsync");
            }
            catch (Exception ex)
            {
                tReturn = TrataMensagemExcecao(tReturn, ex, "AzureSaveAsync");
            }

            return tReturn;
        }

        /// <summary>
        /// Pushes queued offline changes without pulling. Validation runs first, but online mode
        /// then overrides its result with ExpectationFailed. An unset mode passes the online test
        /// and returns the InternalServerError from validation instead.
        /// </summary>
        public virtual async Task<RMSWebServiceBaseReturn> AzurePushAsync()
        {
            RMSWebServiceBaseReturn tReturn = new RMSWebServiceBaseReturn();

            tReturn = ValidateReturnService(tReturn);
            if (_isStorage == false)
            {
                tReturn.Message = RMSTranslator.Instance["SLibAzureErroSincAsync"];
                tReturn.StatusCode = HttpStatusCode.ExpectationFailed;
                tReturn.Success = false;
                return tReturn;
            }

            if (tReturn.Success == false)
                return tReturn;

            try
            {
                await _offlineTableData.MobileServiceClient.SyncContext.PushAsync();
            }
            catch (MobileServiceInvalidOperationException ex)
            {
                tReturn = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureSyncAsync");
            }
            catch (MobileServicePushFailedException ex)
            {
                // Push failures resolve the queued items per item before reporting Conflict; the
                // helper is awaited because resolution touches the local store.
                tReturn = await TrataMensagemExcecaoMobileServicePushFailed(tReturn, ex, "AzureSyncAsync");
            }
            catch (Exception ex)
            {
                tReturn = TrataMensagemExcecao(tReturn, ex, "SyncAsync");
            }
            return tReturn;
        }

        /// <summary>
        /// Builds the pull query, or the whole table when the filter is null. If no sync table is
        /// set, the query becomes null through the null-conditional, but AzureSyncQuery's checks
        /// reject that case before the query is used.
        /// </summary>
        public virtual async Task<RMSWebServiceBaseReturn> AzureSyncAsync(Expression<Func<T, bool>> query)
        {
            IMobileServiceTableQuery<T> mobileQuery;

            if (query != null)
                mobileQuery = _offlineTableData?.Where(query);
            else
                mobileQuery = _offlineTableData?.CreateQuery();

            // An empty id makes AzureSyncQuery fall back to QueryID.
            return await AzureSyncQuery(mobileQuery, String.Empty);
        }

        /// <summary>
        /// Same as the overload above, but pulls under the caller's query id, which keeps its own
        /// incremental-sync position apart from QueryID.
        /// </summary>
        public virtual async Task<RMSWebServiceBaseReturn> AzureSyncAsync(Expression<Func<T, bool>> query, string queryID)
        {
            IMobileServiceTableQuery<T> mobileQuery;

            if (query != null)
                mobileQuery = _offlineTableData?.Where(query);
            else
                mobileQuery = _offlineTableData?.CreateQuery();

            return await AzureSyncQuery(mobileQuery, queryID);
        }

        /// <summary>
        /// Pull-only sync; unlike SyncAsync it sends no explicit push first. PullAsync in the Azure
        /// Mobile client pushes a table's pending operations before pulling, which is why a push
        /// failure can still surface here.
        /// </summary>
        private async Task<RMSWebServiceBaseReturn> AzureSyncQuery(IMobileServiceTableQuery<T> query, string queryID)
        {
            var tReturn = new RMSWebServiceBaseReturn();

            tReturn = ValidateReturnService(tReturn);

            // Checked after validation so that online mode always reports ExpectationFailed with
            // the translated sync error, whatever validation found.
            if (_isStorage == false)
            {
                tReturn.Message = RMSTranslator.Instance["SLibAzureErroSincAsync"];
                tReturn.StatusCode = HttpStatusCode.ExpectationFailed;
                tReturn.Success = false;
                return tReturn;
            }

            if (tReturn.Success == false)
                return tReturn;

            try
            {
                // A null, empty or whitespace id, such as "  ", selects the instance's QueryID;
                // any other value is used as given.
                if (String.IsNullOrWhiteSpace(queryID))
                {
                    await _offlineTableData.PullAsync(QueryID, query);
                }
                else
                {
                    await _offlineTableData.PullAsync(queryID, query);
                }

            }
            catch (MobileServiceInvalidOperationException ex)
            {
                tReturn = TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "AzureSyncAsync");
            }
            catch (MobileServicePushFailedException ex)
            {
                tReturn = await TrataMensagemExcecaoMobileServicePushFailed(tReturn, ex, "AzureSyncAsync");
            }
            catch (Exception ex)
            {
                tReturn = TrataMensagemExcecao(tReturn, ex, "SyncAsync");
            }

            return tReturn;
        }

        #endregion

        #region Métodos Auxiliares

        /// <summary>
        /// Resets tReturn to success and then runs each configuration check. Each failing check
        /// overwrites Message, so the last failure found is the one reported. When no mode is set,
        /// that is reported at once, with the translated "not defined" message.
        /// </summary>
        private RMSWebServiceBaseReturn ValidateReturnService(RMSWebServiceBaseReturn tReturn)
        {
            // The success defaults are written first, so only the failing checks below change
            // them.
            tReturn.Success = true;
            tReturn.Message = "OK";
            tReturn.StatusCode = System.Net.HttpStatusCode.OK;

            try
            {
                if (_isStorage.HasValue == false)
                {
                    tReturn.Success = false;
                    tReturn.StatusCode = HttpStatusCode.InternalServerError;
                    tReturn.Message = string.Format(RMSTranslator.Instance["SLibAzureEstrategiaServiceBaseNaoDefinida"], _azureModelName);
                    return tReturn;
                }

                // IsStorage just returns _isStorage, which the check above has shown to be
                // non-null.
                if (IsStorage.Value)
                {
                    if (string.IsNullOrWhiteSpace(QueryID))
                    {
                        tReturn.Success = false;
                        tReturn.StatusCode = HttpStatusCode.InternalServerError;
                        tReturn.Message = string.Format(RMSTranslator.Instance["SLibAzureQueryIdNaoDefinida"], _azureModelName);
                    }

                    // This check also runs after a blank QueryID failure. With both faults
                    // present, the sync table message is the one reported.
                    if (_offlineTableData == null)
                    {
                        tReturn.Success = false;
                        tReturn.StatusCode = HttpStatusCode.InternalServerError;
                        tReturn.Message = string.Format(RMSTranslator.Instance["SLibAzureEstrategiaSyncTableNaoDefinida"], _azureModelName);
                    }
                }
                else
                {
                    if (_onlineTableData == null)
                    {
                        tReturn.Success = false;
                        tReturn.StatusCode = HttpStatusCode.InternalServerError;
                        tReturn.Message = String.Format(RMSTranslator.Instance["SLibAzureMobileSeriviceNaoDefinido"], _azureModelName);
                    }
                }

            }
            catch (MobileServiceInvalidOperationException ex)
            {
                TrataMensagemExcecaoMobileServiceInvalidOperation(tReturn, ex, "SaveAsync");
            }
            catch (Exception ex)
            {
                TrataMensagemExcecao(tReturn, ex, "SaveAsync");
            }
            return tReturn;
        }

        /// <summary>
        /// Maps any exception to BadRequest with one generic translated message. The exception
        /// itself is kept on the return so callers can inspect the cause.
        /// </summary>
        private RMSWebServiceBaseReturn TrataMensagemExcecao(RMSWebServiceBaseReturn tReturn, Exception ex, string nomeMetodo)
        {
            var fd = nomeMetodo + " Exception : Failed " + Environment.NewLine + ex.Message;
            tReturn.StatusCode = HttpStatusCode.BadRequest;
            tReturn.Success = false;
            tReturn.Message = RMSTranslator.Instance["SLibAzureAcaoInvalida"];
            tReturn.Exception = ex;
            return tReturn;
        }

        private RMSWebServiceBaseReturn TrataMensagemExcecaoMobileServiceInvalidOperation(RMSWebServiceBaseReturn tReturn, MobileServiceInvalidOperationException ex, string nomeMetodo)
        {
            var fd = nomeMetodo + " MobileServiceInvalidOperationException : Failed " + Environment.NewLine + ex.Message;
            // Takes the status from the HTTP response of the failed request. The message appends
            // the enum name of the status, so a 404 adds "NotFound" to the translated text.
            tReturn.StatusCode = ex.Response.StatusCode;
            tReturn.Success = false;
            tReturn.Message = RMSTranslator.Instance["SLibAzureOperacaoInvalida"] + ex.Response.StatusCode.ToString();
            tReturn.Exception = ex;            
            return tReturn;
        }

        /// <summary>
        /// Runs the same per-item conflict resolution as SyncAsync: keep the server's copy for
        /// updates that have a result, leave failed deletes in the queue, and discard everything
        /// else. tReturn then reports the failed push with the translated sync error.
        /// </summary>
        private async Task<RMSWebServiceBaseReturn> TrataMensagemExcecaoMobileServicePushFailed(RMSWebServiceBaseReturn tReturn, MobileServicePushFailedException ex, string nomeMetodo)
        {
            // Local accumulators for per-item resolution text; they are built here and not placed
            // on the returned object.
            ReadOnlyCollection<MobileServiceTableOperationError> errosList = null;
            StringBuilder errors = new StringBuilder();
            var messageException = @"Erro SyncAsync RMSAzureServiceBase <" + _azureModelName + ">:" + Environment.NewLine +
                                   " QueryID: " + QueryID + Environment.NewLine +
                                   " Tipo Exceção:  {0}" + Environment.NewLine +
                                   " Exception Message: {1}" + Environment.NewLine +
                                   " Inner Exception Message: {2}";


            var fd = tReturn.Message + string.Format(tReturn.Message, "MobileServicePushFailedException", ex != null && ex.Message != null ? ex.Message : "null", ex != null && ex.InnerException != null ? ex.InnerException.Message : string.Empty);

            if (ex.PushResult != null)
            {
                errosList = ex.PushResult.Errors;
            }

            if (errosList != null)
            {
                foreach (var error in errosList)
                {
                    // The three branches below match SyncAsync's resolution, so both sync paths
                    // leave the local store in the same state after a failed push.
                    if (error.OperationKind == MobileServiceTableOperationKind.Update && error.Result != null)
                    {
                        //Update failed, reverting to server's copy.
                        await error.CancelAndUpdateItemAsync(error.Result);
                        errors.AppendLine(string.Format(messageException, " -> Update failed, reverting to server's copy", error.RawResult, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                    }
                    else if (error.OperationKind == MobileServiceTableOperationKind.Delete && error.Result != null)
                    {
                        errors.AppendLine(string.Format(messageException, " ->  Error delete  ", error.RawResult, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                    }
                    else
                    {
                        // Discard local change.
                        await error.CancelAndDiscardItemAsync();
                        errors.AppendLine(string.Format(messageException, " ->  Discard local change ", error.RawResult, ex.InnerException != null ? ex.InnerException.Message : string.Empty));
                    }
                }
            }

            // Reports Conflict (409) once resolution finishes, whichever branches ran, and keeps
            // the push exception so callers can read its PushResult.
            tReturn.StatusCode = HttpStatusCode.Conflict;
            tReturn.Success = false;
            tReturn.Message = RMSTranslator.Instance["SLibAzureErroSincAsync"];
            tReturn.Exception = ex;
            return tReturn;
        }

        /// <summary>
        /// Throwing counterpart of ValidateReturnService. Here the first failing check wins: with a
        /// blank QueryID and no sync table, the QueryID message is thrown.
        /// </summary>
        private void ValidateService()
        {
            if (_isStorage.HasValue == false)
            {
                throw new Exception(string.Format(RMSTranslator.Instance["SLibAzureEstrategiaServiceBaseNaoDefinida"], _azureModelName));
            }

            // Offline mode needs both a non-blank QueryID and a sync table; online mode needs only
            // the client.
            if (IsStorage.Value)
            {
                if (string.IsNullOrWhiteSpace(QueryID))
                {
                    throw new Exception(string.Format(RMSTranslator.Instance["SLibAzureQueryIdNaoDefinida"], _azureModelName));
                }

                if (_offlineTableData == null)
                {
                    throw new Exception(String.Format(RMSTranslator.Instance["SLibAzureEstrategiaSyncTableNaoDefinida"], _azureModelName));
                }
            }
            else
            {
                if (_onlineTableData == null)
                {
                    throw new Exception(String.Format(RMSTranslator.Instance["SLibAzureMobileSeriviceNaoDefinido"], _azureModelName));
                }
            }
        }


        #endregion
    }
}
