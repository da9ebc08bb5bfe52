/*
 * Reads lookup rows from a local SQLite database through the ADO.NET provider factory and turns
 * them into strings, key/value pairs or Resources.NazioneCittadinanza objects. Each public method
 * gets a fresh connection from GetConnection, opens it, runs one SELECT and disposes it, so no
 * connection or query state is shared between calls; only the logger is. Any exception inside a
 * method is logged and the method returns what it had built so far, which for the list methods may
 * be the rows read before the failure.
 */
using log4net;
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.IO;

namespace Inail
{
    /// <summary>
    /// Instances hold nothing but a logger, so they can be created freely and each query stands on
    /// its own.
    /// </summary>
    public class SqliteExtractor
    {

        #region FIELDS - ATTRIBUTES

        #region FIELDS

        /// <summary>
        /// Assigned once in the constructor and used by every catch block to record the failing
        /// instance and exception.
        /// </summary>
        private ILog _logger;

        #endregion

        #region ATTRIBUTES

        #endregion

        #endregion


        #region PRIVATES

        /// <summary>
        /// Returns a configured but unopened connection; callers must open and dispose it. If the
        /// provider is not registered under this invariant name, GetFactory throws, and because
        /// every caller calls this inside its try block, that shows up as a logged error and an
        /// empty result.
        /// </summary>
        private DbConnection GetConnection()
        {
            DbProviderFactory factory = DbProviderFactories.GetFactory("System.Data.SQLite");
            // The path is relative to the process working directory.
            string path = Path.Combine(@"Setup\Database", "DBFile");

            // With pooling on, the open/dispose done by every query method reuses physical
            // connections instead of reopening the file each time.
            string conString = "Data Source=" + path + ";Pooling=true;FailIfMissing=false;Password=myPassword;";
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = conString;
            return connection;
        }

        #endregion

        #region CTORS

        public SqliteExtractor()
        {
            _logger = LogManager.GetLogger(typeof(SqliteExtractor));
        }

        #endregion




        /// <summary>
        /// Column values are read by name, and DBNull converts to an empty string through ToString,
        /// so a NULL column becomes "" in the built object.
        /// </summary>
        public List<Resources.NazioneCittadinanza> GetListNazioni()
        {
            List<Resources.NazioneCittadinanza> result = new List<Resources.NazioneCittadinanza>();
            try
            {
                using (DbConnection con = GetConnection())
                {
                    con.Open();
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT * FROM NazioneCittadinanza";
                        cmd.CommandType = System.Data.CommandType.Text;
                        DbDataReader reader = cmd.ExecuteReader();

                        while (reader.Read())
                        {
                            result.Add(new Resources.NazioneCittadinanza(reader["BELFIORE"].ToString(), reader["FORMATO_BREVE"].ToString(), reader["DESCRIZIONE"].ToString(), reader["FORMATO_CITTADINANZA"].ToString()));
                        }
                    }
                    con.Close();
                }
                return result;
            }
            catch (Exception ex)
            {
                // Returns the rows collected before the exception, possibly none.
                _logger.Error(this, ex);
                return result;
            }
        }

        /// <summary>
        /// Returns a list because the WHERE clause on BELFIORE may match zero, one or several rows;
        /// no row gives an empty list.
        /// </summary>
        public List<Resources.NazioneCittadinanza> GetNazioneFromBelfiore(string codiceBelfiore)
        {
            List<Resources.NazioneCittadinanza> result = new List<Resources.NazioneCittadinanza>();
            try
            {
                using (DbConnection con = GetConnection())
                {
                    con.Open();
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT BELFIORE,FORMATO_BREVE,DESCRIZIONE,FORMATO_CITTADINANZA FROM NazioneCittadinanza WHERE BELFIORE=@BELFIORE";
                        cmd.CommandType = System.Data.CommandType.Text;
        
                        DbParameter param = cmd.CreateParameter();
                        param.ParameterName = "@BELFIORE";
                        param.Value = codiceBelfiore;
                        cmd.Parameters.Add(param);


                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                result.Add(new Resources.NazioneCittadinanza(reader["BELFIORE"].ToString(), reader["FORMATO_BREVE"].ToString(), reader["DESCRIZIONE"].ToString(), reader["FORMATO_CITTADINANZA"].ToString()));
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Error(this, ex);
                return result;
            }
        }

        /// <summary>
        /// Key is the BELFIORE column and Value the ISTAT column of the single matching selected
        /// row. Zero or several matches both yield a pair whose Key and Value are null, as does an
        /// error before a row is read.
        /// </summary>
        public KeyValuePair<string, string> GetNazioneFromDescrizione(string nomeNazione)
        {
            KeyValuePair<string, string> result = new KeyValuePair<string, string>();
            // Done before the try block, so a null argument throws here and reaches the caller
            // without being logged; the query then compares against the uppercased text.
            nomeNazione = nomeNazione.ToUpperInvariant();
            try
            {
                using (DbConnection con = GetConnection())
                {
                    con.Open();
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT BELFIORE,ISTAT FROM MNG_CODES WHERE SELECTED=1 AND DESCRIPTION=@DESCRIPTION";
                        cmd.CommandType = System.Data.CommandType.Text;

                        DbParameter param = cmd.CreateParameter();
                        param.ParameterName = "@DESCRIPTION";
                        param.Value = nomeNazione;
                        cmd.Parameters.Add(param);


                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            // Counts rows so ambiguity can be detected: with two matches the loop
                            // stores the second row, then rowCount 2 resets the pair to nulls.
                            int rowCount = 0;
                            while (reader.Read())
                            {
                                rowCount++;
                                string _istat=reader["ISTAT"].ToString();
                                result = new KeyValuePair<string, string>(reader["BELFIORE"].ToString(), _istat);
                            }
                            if (rowCount > 1)
                            {
                                result = new KeyValuePair<string, string>(null, null);
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Error(this, ex);
                return result;
            }
        }

        /// <summary>
        /// Returns the DESCRIPTION of every row whose ISTAT equals the argument and whose
        /// COMMON_CODE is 'MIN', in reader order; no match gives an empty list.
        /// </summary>
        public List<string> GetAslFromIstat(string Istat)
        {
            List<string> result = new List<string>();
            try
            {
                using (DbConnection con = GetConnection())
                {
                    con.Open();
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT DESCRIPTION FROM MNG_CODES where ISTAT=@ISTAT AND COMMON_CODE='MIN'";
                        cmd.CommandType = System.Data.CommandType.Text;

                        DbParameter param = cmd.CreateParameter();
                        param.ParameterName = "@ISTAT";
                        param.Value = Istat;
                        cmd.Parameters.Add(param);


                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                result.Add(reader["DESCRIPTION"].ToString());
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Error(this, ex);
                return result;
            }
        }

        /// <summary>
        /// Result is the FORMATO_CITTADINANZA of the one row whose DESCRIZIONE equals the
        /// uppercased name; no match, several matches or an error all give an empty string.
        /// </summary>
        public string GetCittadinanzaFromDescrizione(string nomeNazione)
        {
            string result = string.Empty;
            // As in GetNazioneFromDescrizione, a null name throws here, outside the try block, and
            // is not logged.
            nomeNazione = nomeNazione.ToUpperInvariant();
            try
            {
                using (DbConnection con = GetConnection())
                {
                    con.Open();
                    using (DbCommand cmd = con.CreateCommand())
                    {
                        cmd.CommandText = "SELECT FORMATO_CITTADINANZA FROM NazioneCittadinanza WHERE DESCRIZIONE=@DESCRIZIONE";
                        cmd.CommandType = System.Data.CommandType.Text;

                        DbParameter param = cmd.CreateParameter();
                        param.ParameterName = "@DESCRIZIONE";
                        param.Value = nomeNazione;
                        cmd.Parameters.Add(param);


                        using (DbDataReader reader = cmd.ExecuteReader())
                        {
                            int rowCount = 0;
                            while (reader.Read())
                            {
                                rowCount++;
                                result = reader["FORMATO_CITTADINANZA"].ToString();
                            }
                            // With three matching rows the loop leaves the third value in result,
                            // and this check replaces it with an empty string, so callers never
                            // receive an arbitrary pick.
                            if (rowCount > 1)
                            {
                                result = string.Empty;
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                _logger.Error(this, ex);
                return result;
            }
        }
    }
}
