// Stand-in for the SqlBulkTools package, which NuGet doesn't serve: the fluent calls 008's BaseData
// makes (Setup, ForCollection, WithTable, WithSchema, AddAllColumns/AddColumn, BulkInsert/
// BulkUpdate/BulkDelete, SetIdentityColumn, MatchTargetOn, Commit/CommitAsync). Written from those
// callers. Rows go as parameterised INSERT/UPDATE/DELETE statements on the caller's connection
// (which enlists in the caller's TransactionScope); columns are named after the properties.
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Threading.Tasks;

namespace SqlBulkTools
{
    public enum ColumnDirection
    {
        Input,
        InputOutput
    }

    public class BulkOperations
    {
        public Setup<T> Setup<T>()
        {
            return new Setup<T>();
        }
    }

    public class Setup<T>
    {
        public BulkTable<T> ForCollection(IEnumerable<T> list)
        {
            return new BulkTable<T> { Rows = list };
        }
    }

    /// <summary>
    /// Table, columns and the operation chosen so far.
    /// </summary>
    public class BulkTable<T>
    {
        internal IEnumerable<T> Rows;
        internal string Table;
        internal string Schema = "dbo";
        internal readonly List<PropertyInfo> Columns = new List<PropertyInfo>();

        public BulkTable<T> WithTable(string tableName)
        {
            Table = tableName;
            return this;
        }

        public BulkTable<T> WithSchema(string schema)
        {
            Schema = schema;
            return this;
        }

        /// <summary>
        /// Every public property of a simple type (number, text, date, Guid, bool, enum, byte[]).
        /// </summary>
        public BulkTable<T> AddAllColumns()
        {
            Columns.AddRange(typeof(T).GetProperties().Where(p => p.CanRead && IsSimple(p.PropertyType)));
            return this;
        }

        public BulkTable<T> AddColumn(Expression<Func<T, object>> column)
        {
            Columns.Add(Property(column));
            return this;
        }

        public BulkWrite<T> BulkInsert()
        {
            return new BulkWrite<T>(this, BulkKind.Insert);
        }

        public BulkWrite<T> BulkUpdate()
        {
            return new BulkWrite<T>(this, BulkKind.Update);
        }

        public BulkWrite<T> BulkDelete()
        {
            return new BulkWrite<T>(this, BulkKind.Delete);
        }

        internal static PropertyInfo Property(Expression<Func<T, object>> column)
        {
            var body = column.Body is UnaryExpression unary ? unary.Operand : column.Body;
            return (PropertyInfo)((MemberExpression)body).Member;
        }

        private static bool IsSimple(Type type)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
                   || type == typeof(DateTimeOffset) || type == typeof(Guid) || type == typeof(byte[]) || type == typeof(TimeSpan);
        }
    }

    internal enum BulkKind
    {
        Insert,
        Update,
        Delete
    }

    public class BulkWrite<T>
    {
        private readonly BulkTable<T> _table;
        private readonly BulkKind _kind;
        private PropertyInfo _identity;
        private ColumnDirection _identityDirection;
        private PropertyInfo _match;

        internal BulkWrite(BulkTable<T> table, BulkKind kind)
        {
            _table = table;
            _kind = kind;
        }

        /// <summary>
        /// The identity column is left to the database on insert; with InputOutput the new values
        /// are written back into the objects.
        /// </summary>
        public BulkWrite<T> SetIdentityColumn(Expression<Func<T, object>> column, ColumnDirection direction = ColumnDirection.Input)
        {
            _identity = BulkTable<T>.Property(column);
            _identityDirection = direction;
            return this;
        }

        /// <summary>
        /// The column that finds the row to update or delete.
        /// </summary>
        public BulkWrite<T> MatchTargetOn(Expression<Func<T, object>> column)
        {
            // Each call replaces the match column, so only the last one is used. The real package
            // lets MatchTargetOn be called again to match rows on several columns at once.
            _match = BulkTable<T>.Property(column);
            return this;
        }

        public void Commit(SqlConnection connection)
        {
            CommitAsync(connection, false).GetAwaiter().GetResult();
        }

        public Task CommitAsync(SqlConnection connection)
        {
            return CommitAsync(connection, true);
        }

        private async Task CommitAsync(SqlConnection connection, bool async)
        {
            if (_kind != BulkKind.Insert && _match == null)
                throw new InvalidOperationException("MatchTargetOn is required for an update or delete.");
            if (connection.State != System.Data.ConnectionState.Open)
            {
                if (async) await connection.OpenAsync(); else connection.Open();
            }
            var table = "[" + _table.Schema + "].[" + _table.Table + "]";
            var columns = _table.Columns.Where(c => c.Name != _identity?.Name && c.Name != _match?.Name).GroupBy(c => c.Name).Select(g => g.First()).ToList();
            string sql;
            switch (_kind)
            {
                case BulkKind.Insert:
                    sql = "INSERT INTO " + table + " (" + string.Join(", ", columns.Select(c => "[" + c.Name + "]")) + ") VALUES ("
                          + string.Join(", ", columns.Select(c => "@" + c.Name)) + ")"
                          + (_identity != null && _identityDirection == ColumnDirection.InputOutput ? "; SELECT SCOPE_IDENTITY()" : "");
                    break;
                case BulkKind.Update:
                    sql = "UPDATE " + table + " SET " + string.Join(", ", columns.Select(c => "[" + c.Name + "] = @" + c.Name))
                          + " WHERE [" + _match.Name + "] = @" + _match.Name;
                    break;
                default:
                    sql = "DELETE FROM " + table + " WHERE [" + _match.Name + "] = @" + _match.Name;
                    break;
            }
            foreach (var row in _table.Rows)
            {
                using (var command = new SqlCommand(sql, connection))
                {
                    foreach (var column in _kind == BulkKind.Delete ? new List<PropertyInfo>() : columns)
                        command.Parameters.AddWithValue("@" + column.Name, column.GetValue(row) ?? DBNull.Value);
                    if (_match != null)
                        command.Parameters.AddWithValue("@" + _match.Name, _match.GetValue(row));
                    if (_kind == BulkKind.Insert && _identity != null && _identityDirection == ColumnDirection.InputOutput)
                    {
                        var id = async ? await command.ExecuteScalarAsync() : command.ExecuteScalar();
                        var type = Nullable.GetUnderlyingType(_identity.PropertyType) ?? _identity.PropertyType;
                        _identity.SetValue(row, Convert.ChangeType(id, type));
                    }
                    else if (async) await command.ExecuteNonQueryAsync();
                    else command.ExecuteNonQuery();
                }
            }
        }
    }
}
