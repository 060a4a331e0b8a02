/*
 * Runs the request's SqlQuery through the SQL manager repository and returns the rows it yields as
 * dynamic items, with a response message.
 */
using Data.UnitOfWork;
using Framework.Enums;
using Service.SqlManager.SqlManager.Request;
using Service.SqlManager.SqlManager.Response;

namespace Service.SqlManager.SqlManager;

public class SqlManagerService : BaseService, ISqlManagerService
{
    public SqlManagerService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }

    public RunScriptWithReturnDynamicResponse RunScriptWithReturnDynamic(RunScriptWithReturnDynamicRequest request)
    {
        // Language is set from LanguageId before the message is generated below, so the response
        // message uses the language the caller names.
        request.Language = (ELanguage)request.LanguageId;
        IEnumerable<dynamic> rows = UnitOfWork.SqlManagerRepository.RunScriptWithReturnDynamic(request.SqlQuery);
        return new RunScriptWithReturnDynamicResponse { MessageResponse = GenerateMessageResponse(request), Items = rows.ToList() };
    }
}
