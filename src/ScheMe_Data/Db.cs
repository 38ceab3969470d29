/*
 * Wraps Mono.Data.Sqlite so each call opens a fresh connection from the ScheMe connection string,
 * binds the values as @p0, @p1 and so on in argument order, runs one command and closes the
 * connection. Fill reads into a new table of the caller's type, Exec returns the affected row
 * count, and Insert returns the rowid of the new row. TypedTable lets such tables produce their
 * own row classes.
 */
using System;
using System.Configuration;
using System.Data;
using System.Reflection;
using Mono.Data.Sqlite;

namespace ScheMe_Data
{
    /// <summary>
    /// Accesso al database SQLite dell'applicazione (stringa di connessione "ScheMe" nel Web.config):
    /// i valori passano sempre come parametri @p0, @p1, ...
    /// </summary>
    public static class Db
    {
        private static SqliteCommand comando(SqliteConnection conn, string sql, object[] valori)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            for (int i = 0; i < valori.Length; i++)
            {
                // A null value becomes DBNull.Value so that it is stored as SQL NULL.
                cmd.Parameters.AddWithValue("@p" + i, valori[i] ?? DBNull.Value);
            }
            return cmd;
        }

        private static SqliteConnection apri()
        {
            // A missing ScheMe entry makes ConnectionStrings return null, so this line throws
            // NullReferenceException.
            SqliteConnection conn = new SqliteConnection(ConfigurationManager.ConnectionStrings["ScheMe"].ConnectionString);
            conn.Open();
            return conn;
        }

        public static T Fill<T>(string sql, params object[] valori) where T : DataTable, new()
        {
            T tab = new T();
            using (SqliteConnection conn = apri())
            using (SqliteDataAdapter da = new SqliteDataAdapter(comando(conn, sql, valori)))
            {
                da.Fill(tab);
            }
            return tab;
        }

        public static DataTable Fill(string sql, params object[] valori)
        {
            return Fill<DataTable>(sql, valori);
        }

        public static int Exec(string sql, params object[] valori)
        {
            using (SqliteConnection conn = apri())
            {
                return comando(conn, sql, valori).ExecuteNonQuery();
            }
        }

        /// <summary>
        /// esegue un INSERT e torna la chiave della riga creata
        /// </summary>
        public static int Insert(string sql, params object[] valori)
        {
            using (SqliteConnection conn = apri())
            {
                comando(conn, sql, valori).ExecuteNonQuery();
                // last_insert_rowid is tracked per connection, so it must run on the same open
                // connection as the INSERT. Convert.ToInt32 throws OverflowException for a rowid
                // above int.MaxValue.
                return Convert.ToInt32(new SqliteCommand("SELECT last_insert_rowid()", conn).ExecuteScalar());
            }
        }
    }

    /// <summary>
    /// tabella tipizzata: le righe lette sono del tipo TRow
    /// </summary>
    public class TypedTable<TRow> : DataTable where TRow : DataRow
    {
        public TRow this[int index]
        {
            get { return (TRow)Rows[index]; }
        }

        protected override Type GetRowType()
        {
            return typeof(TRow);
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            // NonPublic is needed because the row classes' constructors taking a DataRowBuilder
            // are internal.
            return (TRow)Activator.CreateInstance(typeof(TRow), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new object[] { builder }, null);
        }
    }
}
