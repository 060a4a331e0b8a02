/*
 * Int-keyed settings storage with branch-scoped reads: values filtered by an optional definition
 * type, one setting by definition name, and a supervisor check by user name.
 */
using System.Collections.Generic;
using Data.Repository;
using Data.Setting.Setting.Dtos;
using Framework.Enums;

namespace Data.Setting.Setting;

public interface ISettingRepository : IGenericRepository<Model.Setting.Setting, int>
{
    List<CustomSettingByValue> GetSettingListByValue(int branchId, EDefinitionType? type);
    Model.Setting.Setting GetSettingValue(int branchId, DefinitionConstant definitionName);
    bool IsSupervisorUsers(int branchId, string userName);
}
