/*
 * Project queries for a branch and user: current and past lists that take a CollectionHelper, plus
 * an unpaged widget list, on top of int-keyed generic storage.
 */
using System.Collections.Generic;
using Data.Repository;
using Framework.Helper;

namespace Data.Project.Project;

public interface IProjectRepository: IGenericRepository<Model.Project.Project,int>
{
    List<Dtos.ProjectListDto> GetCurrentProjectList(int branchId, int userId, CollectionHelper collectionHelper);
    List<Dtos.ProjectListDto> GetPastProjectList(int branchId, int userId, CollectionHelper collectionHelper);
    List<Dtos.GetProjectWidgetDto> GetProjectWidget(int branchId, int userId);
}
