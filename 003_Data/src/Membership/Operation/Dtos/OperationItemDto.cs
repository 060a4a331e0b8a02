/*
 * Pairs an operation with its module id for the operation-and-module listing query.
 */
namespace Data.Membership.Operation.Dtos;

public class OperationItemDto
{
    public int OperationId { get; set; }
    public int ModuleId { get; set; }

}
