// Stand-in for IBM's DB2 for IBM i provider (IBM.Data.DB2.iSeries) and the IBM i server, which
// can't be had here: a command runs the server's two programs that the service calls,
// QSYS.QCMDEXC and <library>.PROMOINVR, on the connection's data file. Only the members the
// service calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Xml;

namespace IBM.Data.DB2.iSeries
{
    public enum iDB2DbType
    {
        iDB2Char,
        iDB2Integer,
    }

    public class iDB2Parameter
    {
        internal iDB2DbType DbType;
        internal int Size;

        public ParameterDirection Direction { get; set; }

        public object Value { get; set; }
    }

    public class iDB2ParameterCollection
    {
        private readonly Dictionary<string, iDB2Parameter> parameters = new Dictionary<string, iDB2Parameter>();

        public iDB2Parameter Add(string parameterName, iDB2DbType type)
        {
            return Add(parameterName, type, 0);
        }

        public iDB2Parameter Add(string parameterName, iDB2DbType type, int size)
        {
            var parameter = new iDB2Parameter { DbType = type, Size = size };
            parameters.Add(parameterName, parameter);
            return parameter;
        }

        public iDB2Parameter this[string parameterName]
        {
            get { return parameters[parameterName]; }
        }

        internal IEnumerable<iDB2Parameter> All
        {
            get { return parameters.Values; }
        }
    }

    public class iDB2Command
    {
        private readonly string commandText;
        private readonly iDB2Connection connection;

        public iDB2Command(string commandText, iDB2Connection connection)
        {
            this.commandText = commandText;
            this.connection = connection;
            CommandType = CommandType.Text;
            Parameters = new iDB2ParameterCollection();
        }

        public CommandType CommandType { get; set; }

        public iDB2ParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            if (connection.Data == null)
            {
                throw new iDB2Exception("The connection is not open.");
            }
            string[] procedure = commandText.Split('.');
            if (CommandType == CommandType.Text && commandText.StartsWith("CALL QSYS.QCMDEXC (", StringComparison.OrdinalIgnoreCase))
            {
                // There is no job environment to set up, so the CL command does nothing.
                return 0;
            }
            if (CommandType == CommandType.StoredProcedure && procedure.Length == 2 && procedure[0] != ""
                && procedure[1].Equals("PROMOINVR", StringComparison.OrdinalIgnoreCase))
            {
                PromoInvR();
                // CHAR parameters come back blank-padded to their size, as CHAR columns do.
                foreach (iDB2Parameter parameter in Parameters.All.Where(p => p.DbType == iDB2DbType.iDB2Char && p.Direction != ParameterDirection.Input))
                {
                    parameter.Value = Convert.ToString(parameter.Value).PadRight(parameter.Size);
                }
                return -1;
            }
            throw new iDB2Exception("SQL0204: " + commandText + " not found.");
        }

        /// <summary>
        /// Finds the customer by id and password (status 100 when none), then that customer's
        /// invoice by PO number (query type 1) or invoice number (query type 2): status 125 when
        /// there is none, else status 000 with the invoice's XML in @RTNDATA1.
        /// </summary>
        private void PromoInvR()
        {
            string customerId = Char("@CUSTOMER");
            string password = Char("@PASSWORD");
            string reference = Char("@REFERENCE");
            object queryType = Parameters["@QTYPE"].Value;
            string key = null;
            switch (queryType == null || queryType is DBNull ? 0 : Convert.ToInt32(queryType))
            {
                case 1: key = "poNumber"; break;
                case 2: key = "invoiceNumber"; break;
            }

            XmlElement customer = connection.Data.SelectNodes("/PROMOINV/Customer").Cast<XmlElement>()
                .FirstOrDefault(c => c.GetAttribute("id").Trim() == customerId && c.GetAttribute("password").Trim() == password);
            XmlElement invoice = customer == null || key == null ? null : customer.SelectNodes("Invoice").Cast<XmlElement>()
                .FirstOrDefault(i => i[key] != null && i[key].InnerText.Trim() == reference);

            Parameters["@STATUS"].Value = customer == null ? "100" : invoice == null ? "125" : "000";
            Parameters["@RTNDATA1"].Value = invoice == null ? "" : invoice.OuterXml;
        }

        /// <summary>A CHAR input as the server compares it: trimmed, and a null value as blank.</summary>
        private string Char(string parameterName)
        {
            return Convert.ToString(Parameters[parameterName].Value).Trim();
        }
    }
}
