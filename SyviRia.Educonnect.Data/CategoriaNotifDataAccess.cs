/*
 * Reads and deletes notification categories in the cloud database, always filtering by the
 * institution code passed as guid. Every query runs through the base class's DataBase with
 * positional ? parameters. Exceptions are caught inside each method, so callers get false, null,
 * an empty list or zero instead. GetCategoriaComTotalDeMensagens joins categories to MENSAGEMNOTIF
 * to count the messages in each category, optionally for a given set of users.
 */
namespace SyviRia.Educonnect.Data
{
    using Common;
    using Lib.Xamarin.Data;
    using Model.EntityModel;
    using Model.EntityModel.Interface;
    using Model.Model;
    using System;
    using System.Collections.Generic;
    using System.Text;

    public class CategoriaNotifDataAccess : RMSDataAccessBase<ICategoriaNotif>, Interface.ICategoriaNotifDataAccess
    {
        public CategoriaNotifDataAccess() : base(EduconnectConstants.CloudDatabaseName)
        {
        }

        /// <summary>
        /// Returns true when at least one category row exists for the institution; a failed query
        /// leaves the result false.
        /// </summary>
        public bool ExisteCategoria(string guid)
        {
            bool existe = false;

            try
            {
                List<CategoriaNotif> result = DataBase.Query<CategoriaNotif>("SELECT * " +
                                                                             "FROM CATEGORIANOTIF " +
                                                                             "WHERE CODINSTITUICAO = ? LIMIT 1", guid);
                existe = result != null && result.Count > 0;
            }
            catch (Exception ex) { }

            return existe;
        }

        /// <summary>
        /// Ordering by UPDATEDAT descending with LIMIT 1 picks the most recently updated category
        /// for the institution, or null if there is none.
        /// </summary>
        public CategoriaNotif UltimaCategoriaAtualizada(string guid)
        {
            CategoriaNotif categoria = null;

            try
            {
                var query = @"SELECT * 
                       FROM CATEGORIANOTIF
                       WHERE CODINSTITUICAO = ? 
                       ORDER BY UPDATEDAT DESC 
                       LIMIT 1";

                List<CategoriaNotif> result = DataBase.Query<CategoriaNotif>(query, guid);
                // If Query returned null, reading Count throws, and the catch below turns that
                // into a null result.
                categoria = result.Count > 0 ? result[0] : null;
            }
            catch (Exception ex) { }

            return categoria;
        }

        /// <summary>
        /// Looks up a single category by its ID column, returning null when no row matches or the
        /// query fails.
        /// </summary>
        public CategoriaNotif GetByIdCloud(string id)
        {
            CategoriaNotif model = null;


            try
            {
                List<CategoriaNotif> result = DataBase.Query<CategoriaNotif>("SELECT * FROM CATEGORIANOTIF WHERE ID = ? LIMIT 1", id);

                model = result.Count > 0 ? result[0] : null;
            }
            catch (Exception ex) { }

            return model;
        }

        /// <summary>
        /// Starts as an empty list, so a failed query returns an empty list rather than null.
        /// </summary>
        public List<CategoriaNotif> GetCategorias(string guid)
        {
            List<CategoriaNotif> result = new List<CategoriaNotif>();

            try
            {
                var query = @"SELECT * 
                        FROM CATEGORIANOTIF
                        WHERE CODINSTITUICAO = ? 
                        ORDER BY UPDATEDAT DESC ";

                result = DataBase.Query<CategoriaNotif>(query, guid);
            }
            catch (Exception ex) { }

            return result;
        }

        public int DeleteAll(string guid)
        {
            int numberOfRecords = 0;
            try
            {
                // The delete runs inside a transaction; on any exception it is rolled back and
                // nothing is removed.
                DataBase.BeginTransaction();
                var query = "DELETE FROM CATEGORIANOTIF " +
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
        /// Builds one row per category that has at least one non-deleted message for the
        /// institution, carrying its message count and sorted by category name.
        /// </summary>
        public List<CategoriaNotifFiltro> GetCategoriaComTotalDeMensagens(string guid, List<string> lstCodUsuario)
        {
            List<CategoriaNotifFiltro> result = new List<CategoriaNotifFiltro>();

            try
            {
                var sbQuery = new StringBuilder();
                // The institution guid goes first because it binds to the first ? in the WHERE
                // clause; each user code follows in the same order as its placeholder.
                var lstValoresCodUsuario = new List<object> { guid };
                foreach (var item in lstCodUsuario)
                {
                    sbQuery.Append("MENSAGEMNOTIF.CODUSUARIO = ? OR ");
                    lstValoresCodUsuario.Add(item);
                }

                // Removes the trailing " OR " (4 characters). For example, users "a" and "b" give
                // "MENSAGEMNOTIF.CODUSUARIO = ? OR MENSAGEMNOTIF.CODUSUARIO = ?" with parameters
                // [guid, "a", "b"].
                if (sbQuery.Length > 0)
                    sbQuery.Length -= 4;

                var strAdicionalUsuario = string.Empty;
                // With an empty user list no user filter is added, so messages from all users are
                // counted.
                if (sbQuery.Length > 0)
                    strAdicionalUsuario = $" AND ({sbQuery.ToString()})";

                // The join matches all five key columns, so each category gets only the messages
                // of its own institution, coligada, filial, teaching level and category id.
                var queryAllMsg = $@"
        SELECT
	        CATEGORIANOTIF.CODINSTITUICAO,
	        CATEGORIANOTIF.CODCOLIGADA,
	        CATEGORIANOTIF.CODFILIAL,
	        CATEGORIANOTIF.NIVELENSINO,
	        CATEGORIANOTIF.IDCATEGORIA,
	        CATEGORIANOTIF.NOMECATEGORIA,
	        CATEGORIANOTIF.CORCATEGORIA,
	        CATEGORIANOTIF.IMAGEM,
	        COUNT(MENSAGEMNOTIF.ID) TOTALMENSAGENS
        FROM CATEGORIANOTIF
        JOIN MENSAGEMNOTIF
          ON CATEGORIANOTIF.CODINSTITUICAO = MENSAGEMNOTIF.CODINSTITUICAO AND
             CATEGORIANOTIF.CODCOLIGADA = MENSAGEMNOTIF.CODCOLIGADA AND
	           CATEGORIANOTIF.CODFILIAL = MENSAGEMNOTIF.CODFILIAL AND
	           CATEGORIANOTIF.NIVELENSINO = MENSAGEMNOTIF.NIVELENSINO AND
	           CATEGORIANOTIF.IDCATEGORIA = MENSAGEMNOTIF.IDCATEGORIA
        WHERE
	        MENSAGEMNOTIF.CODINSTITUICAO = ? AND
	        MENSAGEMNOTIF.DELETED = 0
	        {strAdicionalUsuario}
        GROUP BY 
	        CATEGORIANOTIF.CODINSTITUICAO,
	        CATEGORIANOTIF.CODCOLIGADA,
	        CATEGORIANOTIF.CODFILIAL,
	        CATEGORIANOTIF.NIVELENSINO,
	        CATEGORIANOTIF.IDCATEGORIA,
	        CATEGORIANOTIF.NOMECATEGORIA,
	        CATEGORIANOTIF.CORCATEGORIA,
	        CATEGORIANOTIF.IMAGEM
        HAVING 	
	        COUNT(MENSAGEMNOTIF.ID) > 0
        ORDER BY 
	        CATEGORIANOTIF.NOMECATEGORIA";

                result = DataBase.Query<CategoriaNotifFiltro>(queryAllMsg, lstValoresCodUsuario.ToArray());
            }
            catch (Exception ex) { }

            return result;
        }
    }
}
