/*
 * Repository contract for int-keyed MeetingGroup models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.VirtualClass.MeetingGroup;

public interface IMeetingGroupRepository : IGenericRepository<Model.VirtualClass.MeetingGroup, int>
{
}
