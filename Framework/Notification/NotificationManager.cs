/*
 * Queues new notifications through Rabbit.Publish and reads stored ones from the Vita database
 * with Dapper, opening a connection per call. Reading one notification or a page turns each
 * operation's template into text: GenerateTemplate looks up, for each OperationTemplateOrder row,
 * a value in the Welrinix table that log.EntityType names, replaces the matching {n} placeholder
 * and collects key-value pairs. GenerateLink then uses those pairs to fill the Link template of
 * each |link-n| mark. GetNotificationInfo can also mark the notification read through
 * UpdateIsRead.
 */
using System.Data.SqlClient;
using Caldabex.LMS.Framework.Notification;
using Caldabex.LMS.Framework.Notification.Enum;
using Caldabex.LMS.Framework.Notification.MessagingModel;
using Caldabex.LMS.Framework.Notification.Model;
using Dapper;
using Framework.Log;
using Framework.Setting;
using Newtonsoft.Json;

namespace Framework.Notification;

/// <summary>
/// 008's notification contract on .NET: new notifications are queued on RabbitMQ ("Notification"), stored ones
/// are read from the [Notification] schema of the Vita database. A template's {n} placeholders are filled
/// from the Welrinix rows its OperationTemplateOrder names, and its |link-n| marks from Notification.Link.
/// </summary>
public class NotificationManager : INotificationManager
{
    private const string NotificationQueue = "Notification";
    private static string Vita => SandBoxManager.GetDataBaseConnectionInfo.Vita;
    private static string Welrinix => SandBoxManager.GetDataBaseConnectionInfo.Welrinix;

    public void Add(AddNotificationRequest request)
    {
        // A broker failure does not reach the caller; Publish writes the message to the log file
        // instead.
        Rabbit.Publish(NotificationQueue, new QueueRequest(request.BranchId, request.SenderUserId, request.PresentedLessonId,
            request.ReciveUserIds, request.NotificationType, request.OperationId, request.SystemType, request.JsonParams));
    }

    public GetNotificationInfoResponse GetNotificationInfo(int branchId, int notificationId, int userId, bool isRead = true)
    {
        using var conn = new SqlConnection(Vita);
        var notification = conn.QueryFirstOrDefault<Caldabex.LMS.Framework.Notification.Model.Notification>(
            "select * from [Notification].[Notification] where BranchId=@branchId and NotificationId=@notificationId and UserId=@userId",
            new { branchId, notificationId, userId });
        // The row must match branch, notification and user together, so another user's or branch's
        // id gives null.
        if (notification == null)
            return null;
        // Marking runs on its own connection after the row was read, so the returned IsRead is
        // forced true because the loaded row still holds the old value.
        if (isRead)
            UpdateIsRead(branchId, notificationId, userId);
        // A missing operation gives OperationTypeId 0 and a null template.
        var operation = conn.QueryFirstOrDefault<Operation>("select * from [Notification].[Operation] where OperationId=@OperationId",
            new { notification.OperationId });
        return new GetNotificationInfoResponse
        {
            NotificationId = notification.NotificationId,
            OperationTypeId = operation?.OperationTypeId ?? 0,
            CreateDateTime = notification.CreateDateTime,
            IsRead = notification.IsRead || isRead,
            Template = operation == null ? null : GenerateTemplate(conn, operation.OperationId, operation.Template, notification.JsonParams)
        };
    }

    /// <summary>
    /// Marks one notification read, or all of the user's in the branch when notificationId is null or 0.
    /// </summary>
    public void UpdateIsRead(int branchId, int? notificationId, int userId)
    {
        using var conn = new SqlConnection(Vita);
        conn.Execute("update [Notification].[Notification] set IsRead=1 where BranchId=@branchId and UserId=@userId"
                     + (notificationId is null or 0 ? "" : " and NotificationId=@notificationId"), new { branchId, userId, notificationId });
    }

    public FetchNotificationResponse FetchNotification(ENotificationType notificationType, int branchId, int userId, int pageSize, int pageNumber)
    {
        const string from = @" FROM [Notification].[Notification] N
                               inner join [Notification].[Operation] O on O.OperationId=N.OperationId
                               where N.BranchId=@branchId and N.UserId=@userId and N.NotificationTypeId=@type";
        // The offset counts whole pages before the requested one: pageNumber 3 with pageSize 10
        // gives skip 20.
        var param = new { branchId, userId, type = (int)notificationType, skip = pageSize * (pageNumber - 1), pageSize };
        using var conn = new SqlConnection(Vita);
        // Both counts use the same filter as the page query; UnReadCount only adds IsRead=0.
        var response = new FetchNotificationResponse
        {
            PageNumber = pageNumber,
            TotalCount = conn.QueryFirstOrDefault<int>("select count(*)" + from, param),
            UnReadCount = conn.QueryFirstOrDefault<int>("select count(*)" + from + " and N.IsRead=0", param)
        };
        // Rounds up: 25 rows at page size 10 give (25+9)/10 = 3 pages. With no rows PageCount
        // keeps its default.
        if (response.TotalCount > 0)
            response.PageCount = (response.TotalCount + pageSize - 1) / pageSize;
        // Newest first by id. Each row's template is built on the same open connection, so every
        // row adds its own lookups.
        response.Items = conn.Query<FetchNotificationItemDataModel>(
                "select N.NotificationId,N.IsRead,N.CreateDateTime,N.JsonParams,O.OperationTypeId,O.OperationId,O.Template" + from
                + " order by N.NotificationId desc OFFSET @skip ROWS FETCH NEXT @pageSize ROWS ONLY", param)
            .Select(a => new FetchNotificationItem
            {
                NotificationId = a.NotificationId,
                Template = GenerateTemplate(conn, a.OperationId, a.Template, a.JsonParams),
                IsRead = a.IsRead,
                OperationTypeId = a.OperationTypeId,
                CreateDateTime = a.CreateDateTime
            }).ToList();
        return response;
    }

    /// <summary>
    /// Replaces {n} with the value of the n-th parameter looked up as its order says (or the order's default),
    /// then the |link-n| marks with their link template filled from the same values.
    /// </summary>
    private static string GenerateTemplate(SqlConnection conn, int operationId, string template, string jsonParams)
    {
        // Returns null for no operation or an empty template.
        if (operationId == 0 || string.IsNullOrWhiteSpace(template))
            return null;
        var keyValues = new List<OrderKeyValues>();
        // JsonParams is a JSON list of OrderParamModel pairs, matched to orders by OrderNumber.
        var parameters = string.IsNullOrWhiteSpace(jsonParams) ? new List<OrderParamModel>() : JsonConvert.DeserializeObject<List<OrderParamModel>>(jsonParams);
        if (parameters.Any())
        {
            var orders = conn.Query<OperationTemplateOrder>(
                "select * from [Notification].[OperationTemplateOrder] where OperationId=@operationId order by OrderNumber", new { operationId });
            foreach (var order in orders)
            {
                var tableName = conn.QueryFirstOrDefault<string>("select TableName from [log].[EntityType] where EntityTypeId=@EntityTypeId", new { order.EntityTypeId });
                var param = parameters.FirstOrDefault(a => a.OrderNumber == order.OrderNumber);
                // An order with no table or no parameter is skipped, and it adds no keys for
                // links.
                if (string.IsNullOrWhiteSpace(tableName) || param == null)
                    continue;
                var paramValue = param.Value.ToString();
                var value = FetchValue(tableName, order.FilterByColumnName, order.ShowByColumnName, paramValue, order.DefaultValue);
                if (!string.IsNullOrWhiteSpace(value))
                {
                    // The value is padded with spaces: "Course{1}added" with "Math" becomes
                    // "Course Math added". A blank value leaves the placeholder in place.
                    template = template.Replace("{" + order.OrderNumber + "}", " " + value + " ");
                    // Keys are added both bare and table-qualified, so a link template may use
                    // {Title} or {Lesson.Title}.
                    keyValues.Add(new OrderKeyValues { Key = order.ShowByColumnName, Value = value });
                    keyValues.Add(new OrderKeyValues { Key = tableName + "." + order.ShowByColumnName, Value = value });
                }
                // The filter column's key is always added with the raw parameter value, even when
                // the lookup found nothing.
                keyValues.Add(new OrderKeyValues { Key = order.FilterByColumnName, Value = paramValue });
            }
        }
        return GenerateLink(conn, template, keyValues);
    }

    private static string GenerateLink(SqlConnection conn, string template, List<OrderKeyValues> keyValues)
    {
        const string link = "link";
        // The whole template is lowercased, so the text returned, filled values included, is in
        // lower case.
        template = template.ToLower();
        // Splitting "see |link-3| now" on '|' gives "see ", "link-3" and " now"; only the parts
        // containing "link" are treated as marks.
        foreach (var item in template.Split('|').Where(a => a.Contains(link)).ToList())
        {
            // "link-3" loses its dash and the word "link", leaving "3".
            var linkId = Convert.ToInt32(item.Replace("-", "").Replace(link, ""));
            var linkTemplate = conn.QueryFirstOrDefault<string>("select LinkTemplate from [Notification].[Link] where LinkId=@linkId", new { linkId })?.ToLower();
            // An unknown link id leaves its mark in the text.
            if (linkTemplate == null)
                continue;
            // Keys and values are lowercased like the template, so matching ignores case.
            foreach (var keyValue in keyValues)
                linkTemplate = linkTemplate.Replace("{" + keyValue.Key.ToLower() + "}", keyValue.Value.ToString().ToLower());
            template = template.Replace($"|{link}-{linkId}|", linkTemplate);
        }
        return template;
    }

    /// <summary>
    /// The showBy column of the Welrinix row whose filterBy column equals the value; the default (or the value
    /// itself) when there is none.
    /// </summary>
    private static string FetchValue(string tableName, string filterByColumnName, string showByColumnName, string value, string defaultValue)
    {
        // With no default, the fallback is the parameter value itself.
        var fallback = string.IsNullOrWhiteSpace(defaultValue) ? value : defaultValue;
        if (string.IsNullOrWhiteSpace(value))
            return fallback;
        try
        {
            using var conn = new SqlConnection(Welrinix);
            // The shown column is cast to nvarchar(max), so any column type reads as a string. The
            // table and column names come from the notification tables; only the compared value is
            // a parameter.
            var item = conn.QueryFirstOrDefault<string>(
                $"select CAST([{showByColumnName}] AS NVARCHAR(max)) from {tableName} where {filterByColumnName}=@value", new { value });
            return string.IsNullOrWhiteSpace(item) ? fallback : item;
        }
        catch (SqlException)
        {
            // A SQL error, such as an unknown column, returns the fallback rather than failing the
            // whole template.
            return fallback;
        }
    }
}
