using System;
using System.Data.Common;
using System.IO;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;

namespace Fenvevo.Core.Services.DbController
{
    public interface IDbController
    {
        /// <summary>
        /// A new, closed connection to the workspace database.
        /// </summary>
        DbConnection CreateConnection();

        string GetConnectionString();
    }

    public static class DbControllerFactory
    {
        private static readonly DbController controller = new DbController();

        public static IDbController GetDbController()
        {
            return controller;
        }

        /// <summary>
        /// Creates the workspace database from the schema file when it does not exist yet.
        /// </summary>
        public static void CreateDatabase()
        {
            controller.GetConnectionString();
        }
    }

    /// <summary>
    /// The embedded Firebird database Fenvevo.fdb in the workspace directory; on first use it is
    /// created from Database/Schema.sql beside this assembly. Firebird keeps its lock files in the
    /// workspace too (unless FIREBIRD_LOCK names a folder), so that a program hanging on another
    /// workspace does not hold the machine-wide ones in /tmp/firebird.
    /// </summary>
    internal class DbController : IDbController
    {
        public const string DATABASE_FILE = "Fenvevo.fdb";
        public const string SCHEMA_FILE = "Database/Schema.sql";

        public DbConnection CreateConnection()
        {
            return new FbConnection(GetConnectionString());
        }

        public string GetConnectionString()
        {
            string file = Path.Combine(Configuration.Configuration.WorkspaceDirectory, DATABASE_FILE);
            FbConnectionStringBuilder builder = new FbConnectionStringBuilder();
            builder.ServerType = FbServerType.Embedded;
            builder.ClientLibrary = "libfbclient.so.2";
            builder.UserID = "SYSDBA";
            builder.Database = file;
            builder.Charset = "UTF8";
            builder.Pooling = false; // pooled attachments, left open, kept Mono from exiting
            string connectionString = builder.ToString();
            lock (this)
            {
                if (Environment.GetEnvironmentVariable("FIREBIRD_LOCK") == null)
                {
                    string lockDirectory = Path.Combine(Configuration.Configuration.WorkspaceDirectory, "FirebirdLock");
                    Directory.CreateDirectory(lockDirectory);
                    Environment.SetEnvironmentVariable("FIREBIRD_LOCK", lockDirectory);
                }
                if (!File.Exists(file))
                    Create(connectionString, Path.GetDirectoryName(file));
            }
            return connectionString;
        }

        private static void Create(string connectionString, string directory)
        {
            string schema = Path.Combine(Path.GetDirectoryName(typeof(DbController).Assembly.Location), SCHEMA_FILE);
            FbScript script = new FbScript(File.ReadAllText(schema));
            script.Parse();
            Directory.CreateDirectory(directory);
            FbConnection.CreateDatabase(connectionString, 8192, true, false);
            try
            {
                using (FbConnection connection = new FbConnection(connectionString))
                {
                    connection.Open();
                    FbBatchExecution batch = new FbBatchExecution(connection);
                    batch.AppendSqlStatements(script);
                    batch.Execute(true);
                }
            }
            catch
            {
                FbConnection.DropDatabase(connectionString); // so that the next start creates it again
                throw;
            }
        }
    }
}
