/*
 * Turns an OLE DB style connection string into a native ADO.NET connection and factory. The client
 * is chosen by the Provider prefix: ODBC, Oracle or SQL Server, with OLE DB as the fallback.
 * ParseCommand then rewrites {name} placeholders in command text into the parameter syntax of that
 * provider. The connection is only created here, not opened, and Dispose releases it.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Data.Odbc;
using System.Data.OracleClient;
using System.Reflection;
using System.IO;
using System.Text.RegularExpressions;

namespace TORLATIX.Objects {
	public class DbChooser : IDisposable {
		string connectionString;
		string parameterPattern;
		DbConnection connection;
		DbProviderFactory factory;

		public DbChooser(string connectionString) {
			// The field keeps the string as given, before %LOCAL% is replaced; only the parameter
			// is rewritten on the next line.
			this.connectionString = connectionString; 

			connectionString = connectionString.Replace("%LOCAL%", Path.GetDirectoryName(Assembly.GetEntryAssembly().Location));

			OleDbConnectionStringBuilder sb = new OleDbConnectionStringBuilder(connectionString);

			if(sb.Provider.StartsWith("MSDASQL")) {
				string properties = "";
				if (sb.ContainsKey("Extended Properties"))
					properties = (string)sb["Extended Properties"];
				else if (sb.ContainsKey("Properties"))
					properties = (string)sb["Properties"];
				// Without embedded properties no connection is made here, so the OLE DB fallback
				// below takes over.
				if(!string.IsNullOrEmpty(properties)) {
					factory = OdbcFactory.Instance;
					connection = new OdbcConnection(properties);
				}
				parameterPattern = "?";

			} else if(sb.Provider.StartsWith("MSDAORA")) {
				// The builder is copied and Provider dropped because the native Oracle and SQL
				// Server connection strings have no such keyword.
				OleDbConnectionStringBuilder withoutProvider = new OleDbConnectionStringBuilder(sb.ToString());
				withoutProvider.Remove("Provider");
				factory = OracleClientFactory.Instance;
				connection = new OracleConnection(withoutProvider.ToString());
				// Evaluator swaps \1 for the placeholder name, so {id} becomes :id for Oracle and
				// @id for SQL Server.
				parameterPattern = @":\1";

			} else if(sb.Provider.StartsWith("SQLNCLI")) {
				OleDbConnectionStringBuilder withoutProvider = new OleDbConnectionStringBuilder(sb.ToString());
				withoutProvider.Remove("Provider");
				factory = SqlClientFactory.Instance;
				connection = new SqlConnection(withoutProvider.ToString());
				parameterPattern = @"@\1";
			}

			// Reached for any other provider, or for MSDASQL without properties; both fallback
			// paths use positional ? parameters.
			if(connection == null) {
				connection = new OleDbConnection(sb.ToString());
				factory = OleDbFactory.Instance;
				parameterPattern = "?";
			}
		}

		public DbConnection Connection {
			get {
				return connection;
			}
		}

		public DbProviderFactory Factory {
			get {
				return factory;
			}
		}

		public string ParseCommand(string commandText) {
			// Example: "WHERE a={id} AND b={x}" becomes "WHERE a=@id AND b=@x" for SQL Server but
			// "WHERE a=? AND b=?" for OLE DB or ODBC. With ?, parameters must therefore be added
			// in placeholder order.
			Regex parameter = new Regex(@"\{([^\}]*)\}", RegexOptions.Singleline);
			return parameter.Replace(commandText, new MatchEvaluator(Evaluator));
		}

		string Evaluator(Match m) {
			// A plain string replace, not a regex one, so the pattern's \1 is a literal marker for
			// the captured name.
			return parameterPattern.Replace(@"\1", m.Groups[1].Value);
		}

		public void Dispose() {
			connection.Dispose();
		}
	
	}
}
