// Stand-in for SqlClient's SqlParameter: a named value of a command, with its SQL Server type.
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter : DbParameter
    {
        SqlDbType sqlDbType = SqlDbType.NVarChar;
        string parameterName = "";
        string sourceColumn = "";

        public SqlParameter() { }

        public SqlParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size, string sourceColumn)
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
            Size = size;
            SourceColumn = sourceColumn;
        }

        /// <summary>
        /// Setting SqlDbType here leaves DbType at String, and setting Value infers no type; in
        /// SqlClient these two type properties follow each other, and a parameter with no type set
        /// takes its type from its value.
        /// </summary>
        public SqlDbType SqlDbType
        {
            get { return sqlDbType; }
            set { sqlDbType = value; }
        }

        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value ?? ""; }
        }

        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? ""; }
        }

        public override void ResetDbType()
        {
            DbType = DbType.String;
        }

        /// <summary>A value the server sends back, in the CLR type of this parameter's SQL type.</summary>
        internal object FromServer(object value)
        {
            if (value == null || value is DBNull) return DBNull.Value;
            switch (sqlDbType)
            {
                case SqlDbType.Int: return Convert.ToInt32(value);
                case SqlDbType.SmallInt: return Convert.ToInt16(value);
                case SqlDbType.BigInt: return Convert.ToInt64(value);
                case SqlDbType.Bit: return Convert.ToBoolean(value);
                case SqlDbType.Money: return SqlDataReader.Money(value);
                case SqlDbType.Decimal: return Convert.ToDecimal(value);
                case SqlDbType.Float: return Convert.ToDouble(value);
                case SqlDbType.DateTime: return Convert.ToDateTime(value);
                case SqlDbType.VarChar:
                case SqlDbType.NVarChar:
                case SqlDbType.Char:
                case SqlDbType.NChar:
                    string text = Convert.ToString(value);
                    return Size > 0 && text.Length > Size ? text.Substring(0, Size) : text;
                default: return value;
            }
        }
    }
}
