/*
 * Returns the format text of a log template, looked up by its id.
 */
using System.Data.SqlClient;
using Dapper;
using Framework.Setting;
using Model.Log;

namespace Data.Log.Template;

#region Implementations

public class TemplateRepository : ITemplateRepository
{

    public string FindTemplateFormat(int templateId)
    {
        using var conn = new SqlConnection(SandBoxManager.GetDataBaseConnectionInfo.Vita);

        var model = conn.Get<Model.Log.Template>(templateId);
        // A missing template yields null rather than an exception, so callers must handle a null
        // format.
        if (model is not null)
        {
            return model.TemplateFormat;
        }

        return null;
    }


}



#endregion
