/*
 * Data access for SettingCategory rows through the inherited generic CRUD operations.
 */
using Data.Repository;
using Model.Setting;


namespace Data.Setting.SettingCategory;

public class SettingCategoryRepository : GenericRepository<Model.Setting.SettingCategory, int>, ISettingCategoryRepository
{
}
