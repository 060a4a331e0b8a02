/*
 * Skyroom session queries per branch and user: a widget list whose take count defaults to 10,
 * current and past lists that take a CollectionHelper, and one session's details looked up by its
 * section detail session id.
 */
using System.Collections.Generic;
using Data.Repository;
using Data.Skyroom.Skyroom.Dtos;
using Framework.Helper;

namespace Data.Skyroom.Skyroom;

public interface ISkyroomRepository : IGenericRepository<Model.Skyroom.Skyroom, int>
{
    IEnumerable<SkyRoomWidgetItemDto> GetSkyRoomWidget(int branchId, int userId, int take = 10);
    List<SkyRoomWidgetItemDto> GetCurrentSkyRoomList(int branchId, int userId, CollectionHelper collectionHelper);
    List<SkyRoomWidgetItemDto> GetPastSkyRoomList(int branchId, int userId, CollectionHelper collectionHelper);
    SkyRoomWidgetItemDto GetSkyroomDetail(int branchId, int sectionDetailSkyroomSessionId, int userId);
}
