/*
 * Survey queries per branch and user: an unpaged widget list, current and past lists that take a
 * CollectionHelper, and a custom survey projection looked up by survey id.
 */
using System.Collections.Generic;
using Data.Repository;
using Data.Survey.Survey.Dto;
using Framework.Helper;

namespace Data.Survey.Survey;

public interface ISurveyRepository : IGenericRepository<Model.Survey.Survey, int>
{
    List<SurveyWidgetDto> GetSurveyWidget(int branchId, int userId);
    List<SurveyWidgetDto> GetCurrentSurveyList(int branchId, int userId, CollectionHelper collectionHelper);
    List<SurveyWidgetDto> GetPastSurveyList(int branchId, int userId, CollectionHelper collectionHelper);
    CustomSurveyDto GetCustomSurvey(int SurveyId);
}
