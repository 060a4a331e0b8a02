/*
 * Operation repository contract adding GetOperationWidthModule, a parameterless query that returns
 * OperationItemDto items.
 */
using Data.Membership.Operation.Dtos;
using Data.Repository;
using Model.Membership;

namespace Data.Membership.Operation;

public interface IOperationRepository : IGenericRepository<Model.Membership.Operation , int>
{ 
    IEnumerable<OperationItemDto> GetOperationWidthModule();

}
