/*
 * Repository contract for int-keyed SettingCategory models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Setting.SettingCategory;

public interface ISettingCategoryRepository : IGenericRepository<Model.Setting.SettingCategory, int>
{
}
