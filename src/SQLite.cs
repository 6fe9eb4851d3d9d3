using System;
using Mono.Data.Sqlite;

namespace FLAC2MP3
{
    /// <summary>
    /// The settings database: one table of key and value pairs in a SQLite file, created on
    /// first use.
    /// </summary>
    public class SQLite
    {
        private string _connectionString;

        public string ConnectionString
        {
            get
            {
                return this._connectionString;
            }
            set
            {
                this._connectionString = value;
            }
        }

        /// <summary>
        /// Opens the file, or creates it, and makes sure the settings table is there.
        /// </summary>
        public SQLite(string fileName)
        {
            ConnectionString = "Data Source=" + fileName + ";Version=3;";
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            using (SqliteCommand command = new SqliteCommand("CREATE TABLE IF NOT EXISTS Settings (Key TEXT PRIMARY KEY, Value TEXT)", connection))
            {
                connection.Open();
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Returns the stored value, or "" when the key has none.
        /// </summary>
        public string GetSettingsValue(string key)
        {
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            using (SqliteCommand command = new SqliteCommand("SELECT Value FROM Settings WHERE Key = @key", connection))
            {
                command.Parameters.AddWithValue("@key", key);
                connection.Open();
                object value = command.ExecuteScalar();
                if (value == null || value == DBNull.Value)
                {
                    return "";
                }
                return value.ToString();
            }
        }

        /// <summary>
        /// Inserts the value, or replaces the one stored under the key.
        /// </summary>
        public void SetSettingsValue(string key, string value)
        {
            using (SqliteConnection connection = new SqliteConnection(ConnectionString))
            using (SqliteCommand command = new SqliteCommand("INSERT OR REPLACE INTO Settings (Key, Value) VALUES (@key, @value)", connection))
            {
                command.Parameters.AddWithValue("@key", key);
                command.Parameters.AddWithValue("@value", value);
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
