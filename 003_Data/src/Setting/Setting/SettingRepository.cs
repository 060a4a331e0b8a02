/*
 * Reads branch settings in two ways: as a list of names and values, or as a single setting found
 * through its definition name. It also checks whether a user appears in the supervisor list
 * setting.
 */
using Data.Repository;
using Data.Setting.Definition;
using Data.Setting.Setting.Dtos;
using Dapper;
using Framework.Enums;

using Model.Setting;


namespace Data.Setting.Setting;

public class SettingRepository : GenericRepository<Model.Setting.Setting, int>, ISettingRepository
{
    public List<CustomSettingByValue> GetSettingListByValue(int branchId, EDefinitionType? type)
    {
        // Only the System type drops this filter and returns every definition type; null or any
        // other type keeps Type=1.
        var where = $" And Type=1";
        if (type == EDefinitionType.System)
            where = "";

        using var connection = GetConnection;
        var query = "select s.SettingValue , d.DefinitionName ";
        query += "from [Setting].[Setting] s ";
        query += "join [Setting].[Definition] d on d.DefinitionId = s.DefinitionId ";
        query += "where s.BranchId=@BranchId " + where;

        return connection.Query<CustomSettingByValue>(query, new { BranchId = branchId }).ToList();
    }

    public Model.Setting.Setting GetSettingValue(int branchId, DefinitionConstant definitionName)
    {
        // Returns null when either the definition name or the branch setting is missing.
        var definition =new DefinitionRepository().Get("where DefinitionName=@DefinitionName",new {DefinitionName=definitionName.ToString()});
        if (definition != null)
            return Get("where BranchId=@BranchId and DefinitionId=@DefinitionId",new {BranchId=branchId, DefinitionId=definition.DefinitionId});
        return null;
    }

    public bool IsSupervisorUsers(int branchId, string userName)
    {
        var setting = GetSettingValue(branchId, DefinitionConstant.SupervisorUsers);
        if (setting == null || string.IsNullOrEmpty(setting.SettingValue))
            return false;

        // Spaces are removed and both sides are lowercased before comparing, so a stored value of
        // "Admin, ops" matches the user name "OPS".
        return setting.SettingValue.Replace(" ", "").ToLower().Split(',').Any(a=>a== userName.ToLower());
    }
}
