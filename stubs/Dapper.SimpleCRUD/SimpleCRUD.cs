// Stand-in for the Dapper.SimpleCRUD package, which NuGet doesn't serve here: only the CRUD extension
// methods that 003_Data, 002_ARAS and 008 call, written from those callers over the real Dapper package,
// in SQL Server's dialect.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace Dapper
{
    /// <summary>
    /// Table: an attribute named TableAttribute gives [Schema].[Name] ("Schema.Name" in Name alone works too),
    /// else [dbo].[ClassName]. Columns: the properties of simple types, under their own names.
    /// Key: the properties with an attribute named KeyAttribute, else the property Id, else &lt;ClassName&gt;Id.
    /// Conditions are SQL appended after "from [Schema].[Table]" as they are.
    /// </summary>
    public static class SimpleCRUD
    {
        public static T Get<T>(this IDbConnection connection, object id)
        {
            var key = Keys(typeof(T), single: true)[0];
            return connection.QueryFirstOrDefault<T>($"{Select(typeof(T))} {Where(key)}", KeyParameter(key, id));
        }

        public static IEnumerable<T> GetList<T>(this IDbConnection connection, string conditions, object parameters = null) =>
            connection.Query<T>($"{Select(typeof(T))} {conditions}", parameters);

        public static int RecordCount<T>(this IDbConnection connection, string conditions = "", object parameters = null) =>
            connection.ExecuteScalar<int>($"select count(1) from {Table(typeof(T))} {conditions}", parameters);

        public static int? Insert<TEntity>(this IDbConnection connection, TEntity entityToInsert) =>
            connection.Insert<int?, TEntity>(entityToInsert);

        /// <summary>
        /// A single key that is not a Guid (nor [Required]) is the table's identity: it is left out and its new
        /// value returned. A Guid key is sent, given a new value first when empty, and returned.
        /// </summary>
        public static TKey Insert<TKey, TEntity>(this IDbConnection connection, TEntity entityToInsert)
        {
            var type = typeof(TEntity);
            var keys = Keys(type);
            var key = keys.Count == 1 ? keys[0] : null;
            var identity = key != null && key.PropertyType != typeof(Guid) && !Has(key, "RequiredAttribute");
            // An empty Guid key gets a random Guid.NewGuid() here, where the real package gives it
            // a sequential Guid.
            if (key?.PropertyType == typeof(Guid) && (Guid)key.GetValue(entityToInsert) == Guid.Empty)
                key.SetValue(entityToInsert, Guid.NewGuid());
            var columns = Columns(type).Where(p => !identity || p != key).Select(p => p.Name).ToList();
            var sql = $"insert into {Table(type)} ({string.Join(",", columns.Select(c => $"[{c}]"))}) values ({string.Join(",", columns.Select(c => "@" + c))})";
            if (!identity)
            {
                connection.Execute(sql, entityToInsert);
                return key == null ? default : (TKey)key.GetValue(entityToInsert);
            }
            var id = connection.ExecuteScalar<long?>(sql + ";SELECT CAST(SCOPE_IDENTITY() AS BIGINT) AS [id]", entityToInsert);
            return id == null ? default : (TKey)Convert.ChangeType(id.Value, Nullable.GetUnderlyingType(typeof(TKey)) ?? typeof(TKey));
        }

        public static int Update<TEntity>(this IDbConnection connection, TEntity entityToUpdate)
        {
            var keys = Keys(typeof(TEntity), single: false);
            var set = Columns(typeof(TEntity)).Except(keys).Select(p => $"[{p.Name}]=@{p.Name}");
            return connection.Execute($"update {Table(typeof(TEntity))} set {string.Join(",", set)} {Where(keys.ToArray())}", entityToUpdate);
        }

        public static int Delete<T>(this IDbConnection connection, T entityToDelete) =>
            connection.Execute($"delete from {Table(typeof(T))} {Where(Keys(typeof(T), single: false).ToArray())}", entityToDelete);

        public static int Delete<T>(this IDbConnection connection, object id)
        {
            var key = Keys(typeof(T), single: true)[0];
            return connection.Execute($"delete from {Table(typeof(T))} {Where(key)}", KeyParameter(key, id));
        }

        public static int DeleteList<T>(this IDbConnection connection, string conditions, object parameters = null)
        {
            if (conditions == null || conditions.IndexOf("where", StringComparison.OrdinalIgnoreCase) < 0)
                throw new ArgumentException("DeleteList<T> needs conditions with a where clause", nameof(conditions));
            return connection.Execute($"delete from {Table(typeof(T))} {conditions}", parameters);
        }

        private static string Table(Type type)
        {
            var attribute = type.GetCustomAttributes(true).FirstOrDefault(a => a.GetType().Name == "TableAttribute");
            string Read(string name) => (string)attribute?.GetType().GetProperty(name)?.GetValue(attribute);
            var table = Read("Name") ?? type.Name;
            var schema = Read("Schema");
            var dot = table.LastIndexOf('.');
            if (schema == null && dot > 0)
            {
                schema = table.Substring(0, dot);
                table = table.Substring(dot + 1);
            }
            return $"[{schema ?? "dbo"}].[{table}]";
        }

        /// <summary>
        /// Every property of a simple type becomes a column under its own name here. The real
        /// package also reads [Column] names, and it leaves out properties marked [NotMapped],
        /// [Editable(false)], [ReadOnly(true)], [IgnoreSelect], [IgnoreInsert] or [IgnoreUpdate]
        /// from the matching statements. This stub does not.
        /// </summary>
        private static List<PropertyInfo> Columns(Type type) =>
            type.GetProperties().Where(p => IsSimple(Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType)).ToList();

        private static bool IsSimple(Type type) =>
            type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime)
            || type == typeof(DateTimeOffset) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(byte[]);

        private static List<PropertyInfo> Keys(Type type)
        {
            var columns = Columns(type);
            var keys = columns.Where(p => Has(p, "KeyAttribute")).ToList();
            foreach (var name in new[] { "Id", type.Name + "Id" })
                if (keys.Count == 0)
                    keys = columns.Where(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase)).ToList();
            return keys;
        }

        private static List<PropertyInfo> Keys(Type type, bool single)
        {
            var keys = Keys(type);
            if (single ? keys.Count != 1 : keys.Count == 0)
                throw new ArgumentException($"{type.Name} needs {(single ? "exactly one" : "a")} [Key], Id or {type.Name}Id property");
            return keys;
        }

        private static bool Has(PropertyInfo property, string attributeName) =>
            property.GetCustomAttributes(true).Any(a => a.GetType().Name == attributeName);

        private static string Select(Type type) =>
            $"select {string.Join(",", Columns(type).Select(p => $"[{p.Name}]"))} from {Table(type)}";

        private static string Where(params PropertyInfo[] keys) =>
            "where " + string.Join(" and ", keys.Select(k => $"[{k.Name}]=@{k.Name}"));

        private static DynamicParameters KeyParameter(PropertyInfo key, object id)
        {
            var parameters = new DynamicParameters();
            parameters.Add(key.Name, id);
            return parameters;
        }
    }
}
