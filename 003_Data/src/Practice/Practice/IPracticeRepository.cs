/*
 * Practice queries for a branch and user: an unpaged widget list, plus current and past lists that
 * take a CollectionHelper, all built on the int-keyed generic repository.
 */
using System.Collections.Generic;
using Data.Repository;
using Framework.Helper;

namespace Data.Practice.Practice;

public interface IPracticeRepository : IGenericRepository<Model.Practice.Practice, int>
{
    List<Dtos.PracticeWidgetDto> GetPracticeWidget(int branchId, int userId);
    List<Dtos.PracticeWidgetDto> GetCurrentPracticeList(int branchId, int userId, CollectionHelper collectionHelper);
    List<Dtos.PracticeWidgetDto> GetPastPracticeList(int branchId, int userId, CollectionHelper collectionHelper);
}
