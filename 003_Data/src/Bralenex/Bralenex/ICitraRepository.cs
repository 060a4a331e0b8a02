using Data.Bralenex.Bralenex.Dto;
using Data.Repository;
using Framework.Helper;

namespace Data.Bralenex.Bralenex;

/// <summary>
/// Contract for Bralenex items, adding past, current, recorded and widget queries for a user in a
/// branch.
/// </summary>
public interface IBralenexRepository : IGenericRepository<Model.Bralenex.Bralenex, int>
{
    IEnumerable<BralenexWidgetItemDto> GetPastBralenexList(int branchId, int userId, CollectionHelper collectionHelper);
    IEnumerable<BralenexWidgetItemDto> GetCurrentBralenexList(int branchId, int userId, CollectionHelper collectionHelper);
    /// <summary>
    /// The presented lesson id is nullable, so callers may pass null instead of a lesson id.
    /// </summary>
    IEnumerable<BralenexWidgetItemDto> GetPresentedLessonRecordRoom(int branchId, int userId,int? presentedLessonId);
    BralenexWidgetItemDto GetBralenexDetail(int branchId, int sectionDetailBralenexSessionId, int userId);
    BralenexWidgetItemDto GetSessionRecordedRoom(int sectionDetailBralenexSessionId, int userId);
    /// <summary>
    /// take sets how many widget items are requested.
    /// </summary>
    IEnumerable<BralenexWidgetItemDto> GetBralenexWidget(int branchId,int userId , int take);

}
