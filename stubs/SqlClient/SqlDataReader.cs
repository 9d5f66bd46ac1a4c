// Stand-in for SqlClient's SqlDataReader: reads SQLite's results and gives each value the CLR type
// that SQL Server gives the column's type (INTEGER, SQL Server's name for int, as Int32; money as
// a Decimal of scale 4).
using System.Collections;
using System.Data.Common;
using System.Data.SQLite;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : DbDataReader
    {
        readonly SQLiteDataReader inner;
        readonly SQLiteCommand command;

        internal SqlDataReader(SQLiteCommand command, CommandBehavior behavior)
        {
            this.command = command;
            inner = Run(() => command.ExecuteReader(behavior));
        }

        internal static T Run<T>(Func<T> action)
        {
            try
            {
                return action();
            }
            catch (SQLiteException e)
            {
                throw new SqlException(e.Message, e);
            }
        }

        string TypeName(int ordinal)
        {
            return inner.GetDataTypeName(ordinal).ToLowerInvariant();
        }

        public override Type GetFieldType(int ordinal)
        {
            return TypeName(ordinal) == "integer" ? typeof(int) : inner.GetFieldType(ordinal);
        }

        public override object GetValue(int ordinal)
        {
            object value = inner.GetValue(ordinal);
            if (value is DBNull) return value;
            switch (TypeName(ordinal))
            {
                case "integer": return Convert.ToInt32(value);
                case "money":
                case "smallmoney": return Money(value);
                default: return value;
            }
        }

        /// <summary>A money value as SQL Server gives it: a Decimal of scale 4.</summary>
        internal static decimal Money(object value)
        {
            return decimal.Round(Convert.ToDecimal(value), 4) + 0.0000m;
        }

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++) values[i] = GetValue(i);
            return count;
        }

        /// <summary>
        /// SQLite's schema table, as SQL Server fills it: types as GetFieldType gives them, an
        /// identity column read-only, and no catalog or schema of SQLite's own in the base names.
        /// </summary>
        public override DataTable GetSchemaTable()
        {
            DataTable table = inner.GetSchemaTable();
            foreach (DataRow row in table.Rows)
            {
                int ordinal = (int)row[SchemaTableColumn.ColumnOrdinal];
                row[SchemaTableColumn.DataType] = GetFieldType(ordinal);
                if (TypeName(ordinal) == "integer")
                {
                    row[SchemaTableColumn.ColumnSize] = 4;
                    row[SchemaTableColumn.NumericPrecision] = 10;
                }
                if (row[SchemaTableOptionalColumn.IsAutoIncrement] is true) row[SchemaTableOptionalColumn.IsReadOnly] = true;
                row[SchemaTableOptionalColumn.BaseCatalogName] = DBNull.Value;
                row[SchemaTableColumn.BaseSchemaName] = DBNull.Value;
            }
            return table;
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override int Depth { get { return inner.Depth; } }
        public override int FieldCount { get { return inner.FieldCount; } }
        public override bool HasRows { get { return inner.HasRows; } }
        public override bool IsClosed { get { return inner.IsClosed; } }
        public override int RecordsAffected { get { return inner.RecordsAffected; } }

        public override bool Read() { return Run(() => inner.Read()); }
        public override bool NextResult() { return Run(() => inner.NextResult()); }

        /// <summary>
        /// Closing also disposes the SQLite command. With CommandBehavior.CloseConnection only the
        /// inner SQLite connection closes, so the SqlConnection still reports Open, whereas
        /// SqlClient's connection becomes Closed.
        /// </summary>
        public override void Close()
        {
            inner.Close();
            command.Dispose();
        }

        public override string GetName(int ordinal) { return inner.GetName(ordinal); }
        public override int GetOrdinal(string name) { return inner.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return inner.GetDataTypeName(ordinal); }
        public override bool IsDBNull(int ordinal) { return inner.IsDBNull(ordinal); }
        /// <summary>
        /// On a DBNull value these typed getters fail with InvalidCastException from the cast,
        /// whereas SqlClient throws SqlNullValueException.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return (decimal)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return (long)GetValue(ordinal); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            return inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            return inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);
        }
    }
}
