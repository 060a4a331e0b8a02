/*
 * Repository contract for int-keyed SettingGroup models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Setting.SettingGroup;

public interface ISettingGroupRepository : IGenericRepository<Model.Setting.SettingGroup, int>
{
}
