using Data.Bralenex.Bralenex.Dto;
using Data.Repository;
using Framework.Helper;

namespace Data.Bralenex.Bralenex;

/// <summary>
/// Contract for Citra items, adding past, current, recorded and widget queries for a user in a
/// branch.
/// </summary>
public interface ICitraRepository : IGenericRepository<Model.Bralenex.Citra, int>
{
    IEnumerable<CitraWidgetItemDto> GetPastCitraList(int branchId, int userId, CollectionHelper collectionHelper);
    IEnumerable<CitraWidgetItemDto> GetCurrentCitraList(int branchId, int userId, CollectionHelper collectionHelper);
    /// <summary>
    /// The presented lesson id is nullable, so callers may pass null instead of a lesson id.
    /// </summary>
    IEnumerable<CitraWidgetItemDto> GetPresentedLessonRecordRoom(int branchId, int userId,int? presentedLessonId);
    CitraWidgetItemDto GetCitraDetail(int branchId, int sectionDetailCitraSessionId, int userId);
    CitraWidgetItemDto GetSessionRecordedRoom(int sectionDetailCitraSessionId, int userId);
    /// <summary>
    /// take sets how many widget items are requested.
    /// </summary>
    IEnumerable<CitraWidgetItemDto> GetCitraWidget(int branchId,int userId , int take);

}
