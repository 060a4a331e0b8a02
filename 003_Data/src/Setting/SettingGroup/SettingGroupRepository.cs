/*
 * Data access for SettingGroup rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Setting;

namespace Data.Setting.SettingGroup;

public class SettingGroupRepository : GenericRepository<Model.Setting.SettingGroup, int>, ISettingGroupRepository
{
}
