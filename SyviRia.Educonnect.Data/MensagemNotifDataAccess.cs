/*
 * Reads and deletes cached notification messages in the MENSAGEMNOTIF table with raw SQL run on
 * the base class's DataBase connection. Most methods build their WHERE clause the same way: the
 * school id (CODINSTITUICAO) comes first, then one "CODUSUARIO = ?" term per user joined with OR,
 * while a parallel object list collects the values in the same order as their "?" placeholders.
 * Timeline reads join IMAGEMNOTIF to bring each message's image, skip rows flagged DELETED, and
 * map rows to MensagemNotifTimeline. The class holds no fields of its own, so calls can be made in
 * any order.
 */
namespace SyviRia.Educonnect.Data
{
    using Common;
    using Lib.Xamarin.Data;
    using Model.EntityModel;
    using Model.EntityModel.Interface;
    using Model.Enums;
    using Model.Model;
    using System;
    using System.Collections.Generic;
    using System.Text;

    /// <summary>
    /// Caches notices per school and user. The reads return null, false or 0 on failure, with one
    /// exception in ImagemAssociadaEmOutrasMensagens.
    /// </summary>
    public class MensagemNotifDataAccess : RMSDataAccessBase<IMensagemNotif>, Interface.IMensagemNotifDataAccess
    {
        /// <summary>
        /// Opens the cloud database, while ConfigDataAccess defaults to the mobile database name.
        /// </summary>
        public MensagemNotifDataAccess() : base(EduconnectConstants.CloudDatabaseName)
        {
        }

        /// <summary>
        /// Only presence matters here, so LIMIT 1 lets the query stop at the first row matching
        /// both the school and the user.
        /// </summary>
        public bool ExisteMensagem(string guid, string codUsuario)
        {
            bool existe = false;

            try
            {
                List<MensagemNotif> result = DataBase.Query<MensagemNotif>("SELECT * " +
                                                                           "FROM MENSAGEMNOTIF " +
                                                                           "WHERE CODINSTITUICAO = ? AND CODUSUARIO = ? LIMIT 1", guid, codUsuario);
                existe = result != null && result.Count > 0;
            }
            catch (Exception ex) { }

            return existe;
        }

        /// <summary>
        /// The user list must not be empty. Otherwise trimming 4 characters from "(" makes the
        /// length negative and throws, which is caught and gives null.
        /// </summary>
        public MensagemNotif UltimaMensagemAtualizada(string guid, List<string> lstCodUsuario)
        {
            MensagemNotif mensagem = null;

            try
            {
                // The group starts with "(" here. With users A and B it grows to "(CODUSUARIO = ?
                // OR CODUSUARIO = ? OR ", then the last four characters, " OR ", are cut and ")"
                // is appended.
                var sbQuery = new StringBuilder("(");
                // The school id goes first because its placeholder comes before the user
                // placeholders in the final query.
                var lstValoresCodUsuario = new List<object> { guid };

                foreach (var item in lstCodUsuario)
                {
                    sbQuery.Append("CODUSUARIO = ? OR ");
                    lstValoresCodUsuario.Add(item);
                }
                // This trim has no length check, unlike the later methods, which is why an empty
                // user list ends in the caught exception.
                sbQuery.Length -= 4;
                sbQuery.Append(")");

                // The built group is wrapped in one more pair of parentheses, so the OR chain
                // stays bound and cannot loosen the CODINSTITUICAO condition. UPDATEDAT descending
                // with LIMIT 1 picks the most recently updated message.
                var query = @"SELECT * 
                       FROM MENSAGEMNOTIF
                       WHERE CODINSTITUICAO = ? AND (" + sbQuery.ToString() + @")
                       ORDER BY UPDATEDAT DESC
                       LIMIT 1";

                List<MensagemNotif> result = DataBase.Query<MensagemNotif>(query, lstValoresCodUsuario.ToArray());
                // An empty result gives null, the same value a failed query gives.
                mensagem = result.Count > 0 ? result[0] : null;
            }
            catch (Exception ex) { }

            return mensagem;
        }

        /// <summary>
        /// Looks the message up by its ID column through raw SQL and gives null when no row matches
        /// or the query throws.
        /// </summary>
        public virtual MensagemNotif GetByIdCloud(string id)
        {
            MensagemNotif model = null;

            try
            {
                List<MensagemNotif> result = DataBase.Query<MensagemNotif>("SELECT * FROM MENSAGEMNOTIF WHERE ID = ? LIMIT 1", id);

                model = result.Count > 0 ? result[0] : null;
            }
            catch (Exception ex) { }

            return model;
        }

        /// <summary>
        /// Pages the timeline with newest first. indiceDoRegistro is the row offset, so with 15
        /// rows per page the second page uses 15,15. The image comes from a LEFT JOIN, so messages
        /// without an image are still returned.
        /// </summary>
        public List<MensagemNotifTimeline> GetMensagens(string guid, List<string> lstCodUsuario, int indiceDoRegistro = 0, int totalDeRegistros = 15)
        {
            // Stays null if the query throws, while a query that succeeds but matches nothing
            // gives an empty list.
            List<MensagemNotifTimeline> result = null;
            try
            {
                var sbQuery = new StringBuilder();
                var lstValoresCodUsuario = new List<object> { guid };
                foreach (var item in lstCodUsuario)
                {
                    sbQuery.Append("MENSAGEMNOTIF.CODUSUARIO = ? OR ");
                    lstValoresCodUsuario.Add(item);
                }

                // The trim only runs when something was appended, so an empty user list leaves an
                // empty builder instead of a negative length.
                if (sbQuery.Length > 0)
                    sbQuery.Length -= 4;

                // With no user ids, no user condition is added and every user's messages for the
                // school are returned.
                var strAdicionalUsuario = string.Empty;
                if (sbQuery.Length > 0)
                    strAdicionalUsuario = $" AND ({sbQuery.ToString()})";

                // The user values were already added to the list right after guid, so their
                // placeholders in strAdicionalUsuario line up behind the CODINSTITUICAO one. Rows
                // flagged DELETED are left out.
                StringBuilder queryAllMsg = new StringBuilder($@"
        SELECT 
	        MENSAGEMNOTIF.*,
	        IMAGEMNOTIF.IMAGEM
        FROM MENSAGEMNOTIF
        LEFT JOIN IMAGEMNOTIF
          ON MENSAGEMNOTIF.IdImagem = IMAGEMNOTIF.Id
        WHERE MENSAGEMNOTIF.CODINSTITUICAO = ?
          AND MENSAGEMNOTIF.DELETED = 0 {strAdicionalUsuario}  
        ORDER BY MENSAGEMNOTIF.DATAENVIOMENSAGEM DESC");
                // SQLite reads LIMIT a,b as skip a rows and take b. For example, 30,15 returns
                // rows 31 to 45 of the ordered list. Adding the StringBuilder to a string calls
                // its ToString.
                result = DataBase.Query<MensagemNotifTimeline>(queryAllMsg + $" LIMIT {indiceDoRegistro},{totalDeRegistros}", lstValoresCodUsuario.ToArray());
            }
            catch (Exception ex) { }

            return result;
        }

        /// <summary>
        /// Starts as true, so a failed query reports the image as still in use by another user's
        /// message.
        /// </summary>
        public bool ImagemAssociadaEmOutrasMensagens(string guid, string idImagem, string codUsuario)
        {
            bool associada = true;
            try
            {
                List<MensagemNotif> result = DataBase.Query<MensagemNotif>($"SELECT * " +
                                                                           $"FROM MENSAGEMNOTIF " +
                                                                           "WHERE CODINSTITUICAO = ? AND IDIMAGEM = ? AND CODUSUARIO <> ? LIMIT 1", guid, idImagem, codUsuario);
                // On success, false means no message from a different user in the same school
                // points to this image.
                associada = result != null && result.Count > 0;
            }
            catch (Exception ex) { }

            return associada;
        }

        /// <summary>
        /// Removes every message of the school in a single DELETE and returns the row count
        /// reported by Execute.
        /// </summary>
        public int DeleteAll(string guid)
        {
            int numberOfRecords = 0;
            try
            {
                // The transaction makes the delete all or nothing. If Execute throws,
                // numberOfRecords is still 0 and Rollback undoes the partial work.
                DataBase.BeginTransaction();
                var query = "DELETE FROM MENSAGEMNOTIF " +
                            "WHERE CODINSTITUICAO = ?";
                numberOfRecords = DataBase.Execute(query, guid);
                DataBase.Commit();
            }
            catch (Exception ex)
            {
                DataBase.Rollback();
            }
            return numberOfRecords;
        }

        /// <summary>
        /// Builds search and filter conditions. Parameter values are appended in the same order as
        /// their "?" placeholders: school, users, the search text twice, then category id and level
        /// for each category.
        /// </summary>
        public List<MensagemNotifTimeline> GetMensagensPorBuscaOuFiltro(string guid, List<string> lstCodUsuario, string textoBusca, FiltroTimeline filtroAvancado)
        {
            List<MensagemNotifTimeline> result = null;
            try
            {
                var sbQuery = new StringBuilder();
                // Despite its name, this list collects every parameter value in placeholder order,
                // including search text and category values.
                var lstValoresCodUsuario = new List<object> { guid };
                foreach (var item in lstCodUsuario)
                {
                    sbQuery.Append("MENSAGEMNOTIF.CODUSUARIO = ? OR ");
                    lstValoresCodUsuario.Add(item);
                }

                if (sbQuery.Length > 0)
                    sbQuery.Length -= 4;

                var strAdicionalUsuario = string.Empty;
                if (sbQuery.Length > 0)
                    strAdicionalUsuario = $" AND ({sbQuery.ToString()})";

                var strAdicionalTextBusca = string.Empty;
                // A null or empty search adds neither the condition nor its values, which keeps
                // placeholders and values aligned.
                if (!string.IsNullOrEmpty(textoBusca))
                {
                    strAdicionalTextBusca = " AND (MENSAGEMNOTIF.ASSUNTO LIKE ? OR MENSAGEMNOTIF.TEXTO LIKE ?)";
                    // The % on both sides lets LIKE match the text anywhere. For example, "prova"
                    // becomes "%prova%". The same value is added twice, once for ASSUNTO and once
                    // for TEXTO.
                    lstValoresCodUsuario.Add($"%{textoBusca}%");
                    lstValoresCodUsuario.Add($"%{textoBusca}%");
                }

                var strAdicionalCondicoesAvancadas = string.Empty;
                if (filtroAvancado != null)
                {
                    var sbFiltrosAvancados = new StringBuilder();
                    // Categories are combined with OR among themselves, and with AND against the
                    // filters that follow.
                    if(filtroAvancado.Categorias?.Count > 0)
                    {
                        sbFiltrosAvancados.Append($"(");
                        foreach (var item in filtroAvancado.Categorias)
                        {
                            // CodColigada and CodFilial are written into the SQL text. The
                            // category id and the teaching level go through placeholders as
                            // strings. With two categories the group reads "((...) OR (...))".
                            sbFiltrosAvancados.Append($"(MENSAGEMNOTIF.CODCOLIGADA = {item.CodColigada} AND " +
                                                      $"MENSAGEMNOTIF.CODFILIAL = {item.CodFilial} AND " +
                                                      "MENSAGEMNOTIF.IDCATEGORIA = ? AND " +
                                                      "MENSAGEMNOTIF.NIVELENSINO = ?) OR ");
                            lstValoresCodUsuario.Add($"{item.IdCategoria}");
                            lstValoresCodUsuario.Add($"{item.NivelEnsino}");
                        }
                        // The Count > 0 check above guarantees at least one term, so cutting the
                        // final " OR " is always valid here.
                        sbFiltrosAvancados.Length -= 4;
                        sbFiltrosAvancados.Append($")");
                    }

                    if (filtroAvancado.Filtros?.Count > 0)
                    {
                        // Each filter adds its own AND term, so choosing both Lidas and NaoLidas
                        // gives a condition that no row can satisfy.
                        foreach (var item in filtroAvancado.Filtros)
                        {
                            // strAnd is empty only while nothing has been written yet, that is,
                            // for the first filter when there was no category group, so the clause
                            // never starts with AND.
                            var strAnd = sbFiltrosAvancados.Length > 0 ? " AND " : string.Empty;
                            // Each item is a single enum value, so at most one of the following
                            // blocks appends a term for it, the date range included.
                            if(item == FiltroTimelineV2Enum.NaoLidas)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.MENSAGEMLIDA = 0");
                            }
                            else if (item == FiltroTimelineV2Enum.Lidas)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.MENSAGEMLIDA = 1");
                            }

                            if (item == FiltroTimelineV2Enum.Enquete)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.TIPONOTIFICACAO = 'Enquete'");
                            }
                            else if (item == FiltroTimelineV2Enum.Mensagem)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.TIPONOTIFICACAO = 'Mensagem'");
                            }

                            if (item == FiltroTimelineV2Enum.ComAnexo)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.IDANEXO IS NOT NULL");
                            }
                            else if (item == FiltroTimelineV2Enum.SemAnexo)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.IDANEXO IS NULL");
                            }

                            if (item == FiltroTimelineV2Enum.ComImagem)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.IDIMAGEM IS NOT NULL");
                            }
                            else if (item == FiltroTimelineV2Enum.SemImagem)
                            {
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.IDIMAGEM IS NULL");
                            }

                            // Date limits are computed per filter item. A period filter spans from
                            // the start day at 00:00 to the end day at 23:59:59. A relative filter
                            // counts back from today, so UltimaSemana starts at 00:00 seven days
                            // ago.
                            var dataHoje = DateTime.Now;
                            // MinValue marks a limit that was not set. The range is only appended
                            // when both limits were set.
                            DateTime dataInicio = DateTime.MinValue;
                            DateTime dataFim = DateTime.MinValue;

                            if (item == FiltroTimelineV2Enum.Periodo)
                            {
                                // Only the calendar date of DataInicio and DataFim is used, and
                                // their time of day is replaced.
                                dataInicio = new DateTime(filtroAvancado.DataInicio.Year,
                                                                  filtroAvancado.DataInicio.Month,
                                                                  filtroAvancado.DataInicio.Day,
                                                                  00, 00, 00, 0, DateTimeKind.Local);
                                dataFim = new DateTime(filtroAvancado.DataFim.Year,
                                                       filtroAvancado.DataFim.Month,
                                                       filtroAvancado.DataFim.Day,
                                                       23, 59, 59, 59, DateTimeKind.Local);
                            }
                            else
                            {
                                // -1 means the item is not a date filter, which is why no range
                                // below is ever -1 days.
                                int numeroDias = -1;
                                // Hoje maps to 0, so its range runs from today 00:00 to today
                                // 23:59:59. Dias30 starts at 00:00 thirty days before today.
                                if (item == FiltroTimelineV2Enum.Hoje)
                                    numeroDias = 0;
                                else if (item == FiltroTimelineV2Enum.Dias3)
                                    numeroDias = -3;
                                else if (item == FiltroTimelineV2Enum.Dias7)
                                    numeroDias = -7;
                                else if (item == FiltroTimelineV2Enum.Dias15)
                                    numeroDias = -15;
                                else if (item == FiltroTimelineV2Enum.Dias30)
                                    numeroDias = -30;
                                else if (item == FiltroTimelineV2Enum.Dias60)
                                    numeroDias = -60;
                                else if (item == FiltroTimelineV2Enum.Dias90)
                                    numeroDias = -90;

                                if (numeroDias != -1)
                                {
                                    // The end of today is taken before dataHoje is shifted back,
                                    // because the same variable is reused for the start day.
                                    dataFim = new DateTime(dataHoje.Year, dataHoje.Month, dataHoje.Day, 23, 59, 59, 59, DateTimeKind.Local);
                                    dataHoje = dataHoje.AddDays(numeroDias);
                                    dataInicio = new DateTime(dataHoje.Year, dataHoje.Month, dataHoje.Day, 00, 00, 00, 00, DateTimeKind.Local);
                                }
                            }

                            if (dataInicio != DateTime.MinValue && dataFim != DateTime.MinValue)
                            {
                                // DATAENVIOMENSAGEM is stored by sqlite-net as UTC ticks, so the range is compared in UTC ticks.
                                DateTimeOffset dtInicialOffset = new DateTimeOffset(dataInicio);
                                // Building a DateTimeOffset from a Local DateTime applies the
                                // device's UTC offset, so UtcTicks converts the local limits. At
                                // UTC-3, a local 00:00 becomes 03:00 UTC.
                                DateTimeOffset dtFinalOffset = new DateTimeOffset(dataFim);
                                long inicio = dtInicialOffset.UtcTicks;
                                long final = dtFinalOffset.UtcTicks;
                                // The ticks are written as plain numbers, and BETWEEN includes
                                // both limits.
                                sbFiltrosAvancados.Append($@"{strAnd}MENSAGEMNOTIF.DATAENVIOMENSAGEM BETWEEN {inicio} AND {final}");
                            }
                        }
                    }

                    // All advanced terms go inside one AND (...) group, so the OR between
                    // categories cannot escape past it.
                    if (sbFiltrosAvancados.Length > 0)
                    {
                        strAdicionalCondicoesAvancadas = $" AND ({sbFiltrosAvancados.ToString()})";
                    }
                }

                // The base clauses are the same as in GetMensagens. The search and advanced parts
                // are empty strings when unused.
                StringBuilder queryAllMsg = new StringBuilder($@"
        SELECT 
	        MENSAGEMNOTIF.*,
	        IMAGEMNOTIF.IMAGEM
        FROM MENSAGEMNOTIF
        LEFT JOIN IMAGEMNOTIF
          ON MENSAGEMNOTIF.IdImagem = IMAGEMNOTIF.Id
        WHERE MENSAGEMNOTIF.CODINSTITUICAO = ?
          AND MENSAGEMNOTIF.DELETED = 0 {strAdicionalUsuario}  
          {strAdicionalTextBusca}
          {strAdicionalCondicoesAvancadas}
        ORDER BY MENSAGEMNOTIF.DATAENVIOMENSAGEM DESC");
                // There is no LIMIT here, unlike GetMensagens, so every matching row comes back in
                // one list.
                result = DataBase.Query<MensagemNotifTimeline>(queryAllMsg.ToString(), lstValoresCodUsuario.ToArray());
            }
            catch (Exception ex) { }

            return result;
        }

        /// <summary>
        /// Counts the unread, non-deleted messages for the school and users through the Rows
        /// column. It returns 0 on failure.
        /// </summary>
        public int GetTotalDeMensagensNaoLidas(string guid, List<string> lstCodUsuario)
        {
            // 0 stands both for no unread messages and for a failed query.
            int totalDeMsgNaoLidas = 0;
            try
            {
                var sbQuery = new StringBuilder();
                var lstValoresCodUsuario = new List<object> { guid };
                foreach (var item in lstCodUsuario)
                {
                    sbQuery.Append("CODUSUARIO = ? OR ");
                    lstValoresCodUsuario.Add(item);
                }

                if (sbQuery.Length > 0)
                    sbQuery.Length -= 4;

                var strAdicionalUsuario = string.Empty;
                if (sbQuery.Length > 0)
                    strAdicionalUsuario = $" AND ({sbQuery.ToString()})";

                // COUNT(*) is aliased as Rows so that sqlite-net, which maps columns to properties
                // by name, fills the Rows property of the reused MensagemNotifTimeline type.
                StringBuilder queryAllMsg = new StringBuilder($@"
        SELECT 
	        COUNT(*) Rows
        FROM MENSAGEMNOTIF
        WHERE CODINSTITUICAO = ?
          AND DELETED = 0 {strAdicionalUsuario}  
          AND MENSAGEMLIDA = 0");
                List<MensagemNotifTimeline> result = DataBase.Query<MensagemNotifTimeline>(queryAllMsg.ToString(), lstValoresCodUsuario.ToArray());
                if(result != null && result.Count > 0)
                {
                    // The count query always yields exactly one row, so the first element holds
                    // the total.
                    totalDeMsgNaoLidas = result[0].Rows;
                }
            }
            catch (Exception ex) { }

            return totalDeMsgNaoLidas;
        }
    }
}
