// STAND-IN for the host's utility library (namespaces Utility and Utility.SMTPEmail): the practice
// database connection string and its parameters, and the e-mail address check. Here the "database"
// is one XML file (see PracticeData.cs): the connection string names it as its Data Source. The file
// is the one named by the environment variable MILLEWIN_DATA when that is set, else practice.xml
// in the application's base folder.

using System;
using System.Data.Common;
using System.IO;
using System.Net.Mail;

namespace Utility
{
    /// <summary>Parameters of the practice database: here, the path of the data file.</summary>
    public class DBConnectionParams
    {
        public DBConnectionParams(string dataFile)
        {
            this.DataFile = dataFile;
        }

        /// <summary>Full path of the practice data file.</summary>
        public string DataFile { get; private set; }
    }

    public static class GenericUtils
    {
        /// <summary>Environment variable naming the practice data file.</summary>
        public const string DataFileVariable = "MILLEWIN_DATA";

        /// <summary>Name of the data file looked for when MILLEWIN_DATA is not set.</summary>
        public const string DefaultDataFileName = "practice.xml";

        private const string DataSourceKey = "Data Source";

        /// <summary>Connection string of the practice database: "Data Source=&lt;data file path&gt;".</summary>
        public static string MilleDbCnnString()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder[DataSourceKey] = DataFilePath();
            return builder.ConnectionString;
        }

        /// <summary>Parses a connection string made by MilleDbCnnString.</summary>
        public static DBConnectionParams GetParamsFromMillePs_dsn(string dsn)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = dsn;
            return new DBConnectionParams(Path.GetFullPath((string)builder[DataSourceKey]));
        }

        private static string DataFilePath()
        {
            string fromEnvironment = Environment.GetEnvironmentVariable(DataFileVariable);
            if (!string.IsNullOrEmpty(fromEnvironment))
                return Path.GetFullPath(fromEnvironment);
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, DefaultDataFileName);
        }
    }
}

namespace Utility.SMTPEmail
{
    /// <summary>An e-mail address as typed; IsValid tells whether it is one plain address.</summary>
    public class EmailAddress
    {
        private readonly string text;

        public EmailAddress(string address)
        {
            this.text = address;
        }

        /// <summary>
        /// True when the text, without surrounding blanks, parses as exactly one address and nothing
        /// else (no display name, no angle brackets, no list).
        /// </summary>
        public bool IsValid
        {
            get
            {
                if (string.IsNullOrWhiteSpace(this.text))
                    return false;
                string trimmed = this.text.Trim();
                try
                {
                    MailAddress parsed = new MailAddress(trimmed);
                    return string.Equals(parsed.Address, trimmed, StringComparison.Ordinal);
                }
                catch (FormatException)
                {
                    return false;
                }
            }
        }
    }
}
