// Stand-in for IBM's DB2 for IBM i provider (IBM.Data.DB2.iSeries) and the IBM i server, which
// can't be had here: a connection reads the data file that the connection string's DataSource
// names, in place of reaching a server. Only the members the service calls.
using System;
using System.Data.Common;
using System.IO;
using System.Xml;

namespace IBM.Data.DB2.iSeries
{
    public class iDB2Connection
    {
        private readonly string connectionString;

        public iDB2Connection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        /// <summary>The server's data while the connection is open, else null.</summary>
        internal XmlDocument Data { get; private set; }

        /// <summary>
        /// Loads the data file. A relative DataSource is taken from the folder this assembly was
        /// loaded from (its CodeBase, which shadow copying leaves in place), where the build puts
        /// the file.
        /// </summary>
        public void Open()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object source;
            if (!builder.TryGetValue("DataSource", out source))
            {
                throw new iDB2Exception("The connection string names no DataSource.");
            }
            string folder = Path.GetDirectoryName(new Uri(typeof(iDB2Connection).Assembly.CodeBase).LocalPath);
            string path = Path.Combine(folder, (string)source);
            try
            {
                var data = new XmlDocument();
                data.Load(path);
                Data = data;
            }
            catch (Exception e) when (e is IOException || e is UnauthorizedAccessException || e is XmlException)
            {
                throw new iDB2Exception("The server's data " + path + " can't be read: " + e.Message);
            }
        }

        public void Close()
        {
            Data = null;
        }
    }

    public class iDB2Exception : Exception
    {
        public iDB2Exception(string message) : base(message)
        {
        }
    }
}
