/*
 * Carries what HasAccess checks: the entity and its type, the operation and the branch's
 * department setting. The base request adds the user and the branch.
 */
using Framework.Base;
using Framework.Enums;

namespace Service.AccessLevel.Request;

public class HasAccessRequest : BaseServiceRequest
{
    public HasAccessRequest(BaseRequest baseRequest, int entityId, EEntityType entityType, EOperation operation,
        int departmentId, string externalDepartment) : base(baseRequest)
    {
        EntityId = entityId;
        EntityType = entityType;
        Operation = operation;
        DepartmentId = departmentId;
        ExternalDepartment = externalDepartment;
    }

    /// <summary>
    /// Read as a presented lesson's id when EntityType is one of HasAccess's lesson types. It is
    /// matched against lesson-held roles and the lesson's departments.
    /// </summary>
    public int EntityId { get; set; }
    public EEntityType EntityType { get; set; }
    public EOperation Operation { get; set; }

    /// <summary>
    /// The branch's DepartmentId setting (0: none).
    /// </summary>
    public int DepartmentId { get; set; }

    /// <summary>
    /// The branch's ExternalDepartment setting.
    /// </summary>
    public string ExternalDepartment { get; set; }
}
