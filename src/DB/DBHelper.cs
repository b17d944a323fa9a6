/*
 * Runs every data-access query against SQLite. Each public call opens its own connection, binds
 * each @name in the SQL to the same-named property of an args object, and disposes the connection
 * when it finishes. The first connection in the process also runs the embedded Schema.sql script.
 * Reads come back as a DataTable, a one-table DataSet, or a typed list built by copying columns
 * onto properties; One takes the first item of such a list, or null when there are no rows.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
namespace eAccuster.DB
{
    public static class DBHelper
    {
        /// <summary>
        /// Read from the DB_CONNECTION environment variable, falling back to a local app.db file;
        /// Open reads it each time, so a change affects only later connections.
        /// </summary>
        public static string ConnectionString = Environment.GetEnvironmentVariable("DB_CONNECTION") ?? "Data Source=app.db";
        static bool schemaRun;
        const BindingFlags Prop = BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase;

        static SqliteConnection Open()
        {
            var con = new SqliteConnection(ConnectionString);
            con.Open();
            // Static flag, so Schema.sql runs once per process and later opens skip it; if the
            // resource is missing, the stream is null and the StreamReader constructor throws.
            if (!schemaRun)
            {
                using var schema = new StreamReader(typeof(DBHelper).Assembly.GetManifestResourceStream("Schema.sql"));
                new SqliteCommand(schema.ReadToEnd(), con).ExecuteNonQuery();
                schemaRun = true;
            }
            return con;
        }
        static SqliteCommand Command(SqliteConnection con, string sql, object args, SqliteTransaction tx = null)
        {
            var cmd = new SqliteCommand(sql, con, tx);
            // Each distinct @name is bound once, so a name used twice, like @Last10Days, gets a
            // single parameter. The property is found case-insensitively and a null value is sent
            // as DBNull. A name with no matching property, or null args with a parameter in the
            // SQL, throws NullReferenceException.
            foreach (Match m in Regex.Matches(sql, @"@(\w+)"))
                if (!cmd.Parameters.Contains(m.Value))
                    cmd.Parameters.AddWithValue(m.Value, args.GetType().GetProperty(m.Groups[1].Value, Prop).GetValue(args) ?? DBNull.Value);
            return cmd;
        }
        public static int Execute(string sql, object args)
        {
            using var con = Open();
            return Command(con, sql, args).ExecuteNonQuery();
        }
        public static int ExecuteAll(string sql, IEnumerable items)
        {
            using var con = Open();
            // All items run in one transaction; if any command throws, Commit is skipped and
            // disposing the transaction rolls it back. An empty sequence returns 0.
            using var tx = con.BeginTransaction();
            int rows = 0;
            foreach (var item in items) rows += Command(con, sql, item, tx).ExecuteNonQuery();
            tx.Commit();
            return rows;
        }
        public static DataTable Table(string sql, object args)
        {
            using var con = Open();
            var table = new DataTable();
            table.Load(Command(con, sql, args).ExecuteReader());
            return table;
        }
        public static DataSet DataSet(string sql, object args) => new DataSet { Tables = { Table(sql, args) } };
        public static T One<T>(string sql, object args) where T : class, new() => List<List<T>, T>(sql, args).FirstOrDefault();
        public static C List<C, T>(string sql, object args) where C : List<T>, new() where T : new()
        {
            var list = new C();
            foreach (DataRow row in Table(sql, args).Rows)
            {
                var item = new T();
                foreach (DataColumn col in row.Table.Columns)
                {
                    // Columns without a writable, case-insensitively matching property are
                    // ignored, and NULL cells leave the property at its default.
                    // Convert.ChangeType turns, for example, a stored Int64 96 into the double
                    // Result, and nullable properties such as CalibrationDate are converted to
                    // their underlying type.
                    var p = typeof(T).GetProperty(col.ColumnName, Prop);
                    if (p != null && p.CanWrite && row[col] != DBNull.Value)
                        p.SetValue(item, Convert.ChangeType(row[col], Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                }
                list.Add(item);
            }
            return list;
        }
    }
}
