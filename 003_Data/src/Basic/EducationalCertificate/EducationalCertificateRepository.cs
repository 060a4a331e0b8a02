/*
 * Lists the educational certificates of one branch. It builds a base SELECT filtered by BranchId,
 * has Helper.Filter derive the final SQL from it and the caller's CollectionHelper, then maps each
 * row with Dapper.
 */
using Dapper;
using Data.Basic.EducationalCertificate.Dtos;
using Data.Repository;
using Framework.Enums;
using Framework.Helper;
namespace Data.Basic.EducationalCertificate;

public class EducationalCertificateRepository: GenericRepository<Model.Basic.EducationalCertificate, int>, IEducationalCertificateRepository
{
    public List<GetEducationalCertificateItemDto> FetchEducationalCertificateList(int branchId, CollectionHelper collectionHelper)
    {
        using (GetConnection)
        {
            var sql = $@"
                SELECT
               EducationalCertificateId,
               Title,
               Code
           from   [Basic].[EducationalCertificate] 
               where BranchId={branchId}";
            // Sets EducationalCertificateId ascending as the secondary sort, replacing anything
            // the caller set. The change persists on the CollectionHelper passed in.
            collectionHelper.SecondarySort = new List<Sort>(){new Sort(){ColumnName = "EducationalCertificateId",SortType = ESortType.ASC}};
            var filter = Helper.Filter<GetEducationalCertificateItemDto>(collectionHelper, sql);
            return GetConnection.Query<GetEducationalCertificateItemDto>(filter).ToList();
        }
    }
}
