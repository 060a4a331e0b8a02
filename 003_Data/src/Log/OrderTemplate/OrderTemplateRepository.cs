/*
 * Finds the log order template for a given template id and order number.
 */
using System.Data.SqlClient;
using Dapper;
using Framework.Setting;
using Model.Log;

namespace Data.Log.OrderTemplate;
#region Implementations

public class OrderTemplateRepository : IOrderTemplateRepository
{

    public Model.Log.OrderTemplate FindOrderTemplate(int templateId, int orderNumber)
    {
        using var conn = new SqlConnection(SandBoxManager.GetDataBaseConnectionInfo.Vita);

        // FirstOrDefault gives null when no row matches, and the first returned row when several
        // rows match.
        return conn.GetList<Model.Log.OrderTemplate>($"where  TemplateId={templateId} and OrderNumber={orderNumber}").FirstOrDefault();

    }




}



#endregion
