using Data.Repository;
using Data.UnitOfWork;
using Framework.Base;
using Framework.Enums;
using Model;

namespace Service;

/// <summary>
/// Adding, changing and deleting rows a branch owns (a BranchId column, the key named {Entity}Id): a row of
/// another branch counts as not there (RecordNotFound).
/// </summary>
public abstract class BranchRowService<TEntity> : BaseService where TEntity : BaseModel
{
    private readonly IGenericRepository<TEntity, int> _repository;

    protected BranchRowService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility, IGenericRepository<TEntity, int> repository)
        : base(unitOfWork, serviceUtility)
    {
        _repository = repository;
    }

    /// <summary>Adds the row (its BranchId set by the caller); the answer carries the new row's id.</summary>
    protected RowResponse Add(BaseRequest request, TEntity row)
    {
        row.CreateDateTime = DateTime.Now;
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = _repository.Add(row) ?? 0 };
    }

    protected RowResponse Update(BaseRequest request, int id, Action<TEntity> change)
    {
        var row = Find(request, id);
        if (row == null)
            return NotFound(request, id);
        change(row);
        row.UpdateDateTime = DateTime.Now;
        _repository.Update(row);
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = id };
    }

    protected RowResponse Delete(BaseRequest request, int id)
    {
        var row = Find(request, id);
        if (row == null)
            return NotFound(request, id);
        _repository.Delete(row);
        return new RowResponse { MessageResponse = GenerateMessageResponse(request), Id = id };
    }

    private TEntity Find(BaseRequest request, int id) =>
        _repository.Get($"where {typeof(TEntity).Name}Id=@id and BranchId=@BranchId", new { id, request.BranchId });

    private RowResponse NotFound(BaseRequest request, int id) =>
        new() { MessageResponse = GenerateMessageResponse(request, EBaseMessageStatusCode.RecordNotFound), Id = id };
}
