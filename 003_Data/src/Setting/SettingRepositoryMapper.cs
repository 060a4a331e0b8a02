/*
 * Registers the definition, setting, category and group repositories with transient lifetime, so
 * each resolution creates a new instance; SettingRepository still builds its own
 * DefinitionRepository directly rather than resolving it.
 */
using Data.Setting.Definition;
using Data.Setting.Setting;
using Data.Setting.SettingCategory;
using Data.Setting.SettingGroup;
using Microsoft.Extensions.DependencyInjection;

namespace Data.Setting;

public static class SettingRepositoryMapper
{
    public static IServiceCollection AddSettingRepositoryMapper(this IServiceCollection services)
    {
        services.AddTransient<IDefinitionRepository, DefinitionRepository>();
        services.AddTransient<ISettingRepository, SettingRepository>();
        services.AddTransient<ISettingCategoryRepository, SettingCategoryRepository>();
        services.AddTransient<ISettingGroupRepository, SettingGroupRepository>();
        return services;
    }
}
