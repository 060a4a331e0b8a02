/*
 * Loads the localized resource values for one branch and one language, each together with the text
 * of the key it belongs to.
 */
using Dapper;
using Data.Repository;
using Data.Resource.ResourceValue.Dtos;
using Model.Resource;


namespace Data.Resource.ResourceValue;

public class ResourceValueRepository : GenericRepository<Model.Resource.ResourceValue, int>, IResourceValueRepository
{
    public IEnumerable<CustomResourceValueDto> CustomResourceValue(int branchId, int languageId)
    {
        var query = "SELECT R.Value,RK.[Key] as ResourceKey ,R.LanguageId ";
        query += "FROM [Resource].[ResourceValue] R ";
        // Because of the LEFT JOIN, a value whose key row is missing is still returned, with a
        // null ResourceKey.
        query += "LEFT JOIN [Resource].[ResourceKey] RK  ON R.ResourceKeyId = RK.ResourceKeyId ";
        query += "where R.BranchId=@BranchId and R.LanguageId= @LanguageId";

        return GetConnection.Query<CustomResourceValueDto>(query, new { BranchId = branchId, LanguageId = languageId });
    }
}
