/*
 * Provides generic create, read, update, delete and count operations for one entity type keyed by
 * TId, built on Dapper extension methods. Each method that touches the database takes a fresh
 * SqlConnection from GetConnection and disposes it when finished. The list and conditional
 * overloads delegate to the single-item methods or to GetList instead. Condition strings are
 * passed through as SQL fragments, with values supplied in a separate parameters object.
 */
using System.Data.SqlClient;
using Dapper;
using Framework.Setting;

namespace Data.Repository;

public class GenericRepository<TEntity, TId> : IGenericRepository<TEntity, TId>
    where TEntity : class
{
    /// <summary>
    /// A new connection object is built on every read of this property, so two reads never share a
    /// connection.
    /// </summary>
    protected SqlConnection GetConnection =>
        new SqlConnection(SandBoxManager.GetDataBaseConnectionInfo.Welrinix);

    public bool Exist(TId id)
    {
        using var connection = GetConnection;
        return connection.Get<TEntity>(id) != null;
    }

    public bool Exist(string? conditions = null, object? parameters = null)
    {
        using var connection = GetConnection;
        return connection.GetList<TEntity>(conditions, parameters).Any();
    }

    public int RecordCount(string? conditions = null, object? parameters = null)
    {
        using var connection = GetConnection;
        return connection.RecordCount<TEntity>(conditions, parameters);
    }

    public TEntity? Get(TId id)
    {
        using var connection = GetConnection;
        return connection.Get<TEntity>(id);
    }

    /// <summary>
    /// Loads every matching row and keeps the first, returning null when nothing matches.
    /// </summary>
    public TEntity? Get(string? conditions = null, object? parameters = null)
    {
        return GetList(conditions, parameters).FirstOrDefault();
    }

    public IEnumerable<TEntity> GetList(string? conditions = null, object? parameters = null)
    {
        using var connection = GetConnection;
        return connection.GetList<TEntity>(conditions, parameters);
    }

    public int? Add(TEntity entity)
    {
        int? key;
        using (var connection = GetConnection)
            key = connection.Insert(entity);

        return key;
    }

    /// <summary>
    /// Each entity goes through its own Add call and connection with no enclosing transaction, so a
    /// failure partway leaves the earlier rows inserted.
    /// </summary>
    public void Add(IEnumerable<TEntity> entities)
    {
        foreach (var entity in entities)
            Add(entity);
    }

    public int Update(TEntity entity)
    {
        using var connection = GetConnection;
        return connection.Update(entity);
    }

    public int Delete(TEntity entity)
    {
        using var connection = GetConnection;
        return connection.Delete(entity);
    }

    public int Delete(TId id)
    {
        using var connection = GetConnection;
        return connection.Delete<TEntity>(id);
    }

    public void DeleteList(IEnumerable<TEntity> entities)
    {
        foreach (var entity in entities)
            Delete(entity);
    }

    public void DeleteList(string? conditions = null, object? parameters = null)
    {
        using var connection = GetConnection;
        connection.DeleteList<TEntity>(conditions, parameters);
    }
}
