using Data.Repository;

namespace Data.VirtualClass.MeetingGroup;

/// <summary>
/// Exposes meeting groups through the generic integer-keyed repository, with no additions.
/// </summary>
public class MeetingGroupRepository : GenericRepository<Model.VirtualClass.MeetingGroup, int>, IMeetingGroupRepository
{

}
