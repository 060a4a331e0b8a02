/*
 * Sends notifications by putting a QueueRequest on the "Notification" queue, and reads stored
 * notifications back with their text rendered for display. Reads and updates of notifications use
 * the LogDbContext connection, while display values are looked up in the CaldabexConnection
 * database. GeneratTemplate fills the numbered {n} placeholders of an Operation template from the
 * notification's JsonParams, using OperationTemplateOrder rows, FindTableName and FetchValue. It
 * then passes the text and the key/value pairs it gathered to GenerateLink, which expands |link-N|
 * markers. Connection strings and the queue connection model are read once, when an instance is
 * created.
 */
using Dapper;
using SqlBulkTools;
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;
using Caldabex.LMS.Framework.Notification.Enum;
using Caldabex.LMS.Framework.Notification.Model;
using Caldabex.LMS.Framework.Notification.MessagingModel;
using Caldabex.LMS.Framework.Queuing;
using Caldabex.LMS.Framework.Utility;

namespace Caldabex.LMS.Framework.Notification
{
    public class NotificationManager : INotificationManager
    {
        private readonly IQueueProducer<QueueRequest> _notificationQueueProducer;
        /// <summary>
        /// Queue connection settings, read from QueuingHelper when the instance is built and passed
        /// with every Enqueue call.
        /// </summary>
        private readonly RabitMQConnectionViewModel GetRabitMQConnectionModel = QueuingHelper.GetRabitMQConnectionModel();
        /// <summary>
        /// Database holding the Notification schema and [log].[EntityType]; every read and update
        /// of notifications goes here.
        /// </summary>
        private readonly string ConnectionStringVita = AppSettingHelper.GetConnectionString("LogDbContext");
        /// <summary>
        /// Database that FetchValue queries for the display value of an entity referenced by a
        /// template argument.
        /// </summary>
        private readonly string ConnectionStringVianna = AppSettingHelper.GetConnectionString("CaldabexConnection");

        public NotificationManager(IQueueProducer<QueueRequest> notificationQueueProducer)
        {
            _notificationQueueProducer = notificationQueueProducer;
        }

        /// <summary>
        /// Copies the request into a QueueRequest and writes nothing to the database. Reading
        /// Request.JsonParams here renumbers its Params 1, 2, 3 and so on before they are
        /// serialized.
        /// </summary>
        public void Add(AddNotificationRequest Request)
        {
            _notificationQueueProducer.Enqueue("Notification", new QueueRequest(Request.BranchId, Request.SenderUserId, Request.PresentedLessonId
           , Request.ReciveUserIds, Request.NotificationType, Request.OperationId, Request.SystemType, Request.JsonParams), GetRabitMQConnectionModel);
        }

        /// <summary>
        /// Resolves one template argument to display text. With a non-blank Value it selects
        /// ShowByColumnName from the row of TableName whose FilterByColumnName equals Value, and a
        /// non-blank result wins. Otherwise, and also when the query throws, it returns
        /// DefaultValue if that is non-blank, or else the raw Value. Example: Value "7" with no
        /// matching row and a null DefaultValue returns "7".
        /// </summary>
        private string FetchValue(string TableName, string FilterByColumnName, string ShowByColumnName, string Value, string DefaultValue)
        {
            if (!string.IsNullOrWhiteSpace(Value))
            {
                using (SqlConnection Conn = new SqlConnection(ConnectionStringVianna))
                {
                    // The shown column is cast to NVARCHAR(max) so that any column type can be
                    // read as a string. Only Value is sent as a query parameter; the table and
                    // column names come from EntityType and OperationTemplateOrder.
                    string Query = "select CAST([" + ShowByColumnName + "] AS NVARCHAR(max)) from " + TableName + " where " + FilterByColumnName + "=@Value";
                    try
                    {
                        string item = Conn.QueryFirstOrDefault<string>(Query, new { Value });
                        if (!string.IsNullOrWhiteSpace(item)) { return item; }
                    }
                    catch { return !string.IsNullOrWhiteSpace(DefaultValue) ? DefaultValue : Value; }
                }
            }
            if (string.IsNullOrWhiteSpace(DefaultValue)) { return Value; } return DefaultValue;
        }

        /// <summary>
        /// Maps an EntityTypeId to the table name stored in [log].[EntityType]. A missing row or a
        /// blank name gives null, which makes GeneratTemplate skip that order.
        /// </summary>
        private string FindTableName(SqlConnection conn, int EntityTypeId)
        {
            string item = conn.QueryFirstOrDefault<string>(string.Format("select TableName from [log].[EntityType] where EntityTypeId={0}", EntityTypeId));
            if (!string.IsNullOrWhiteSpace(item))
            { return item; }
            return null;
        }

        /// <summary>
        /// Replaces each |link-N| marker in Template with Link N's LinkTemplate, after filling that
        /// link's {key} placeholders from OrderKeyValues; a template without "link" comes back
        /// unchanged.
        /// </summary>
        private string GenerateLink(SqlConnection Conn, string Template, List<OrderKeyValues> OrderKeyValues)
        {
            string Link = "link";
            string LowerTemplate = Template.ToLower();
            if (!LowerTemplate.Contains(Link)) { return Template; }
            // Markers are found on a lowercased copy split on '|', so "Open |Link-3| now" yields
            // the piece "link-3".
            List<string> result = LowerTemplate.Split('|').ToList().Where(a => a.Contains(Link)).ToList();
            if (!result.Any()) { return Template; }
            foreach (string item in result)
            {
                int LinkId;
                // Removing the dashes and the word link leaves "3" for "link-3". A piece such as
                // "linked text" leaves "ed text", fails to parse and is skipped.
                if (!int.TryParse(item.Replace("-", "").Replace(Link, ""), out LinkId)) { continue; }
                Model.Link Link1 = Conn.Get<Model.Link>(LinkId);
                if (Link1 != null)
                {
                    string Link2 = Link1.LinkTemplate.ToLower();
                    foreach (OrderKeyValues item2 in OrderKeyValues)
                    {
                        // Keys match regardless of case because both the link template and the
                        // keys are lowercased; the inserted values, and so the whole filled link,
                        // end up lowercase.
                        Link2 = Link2.Replace("{" + item2.Key.ToLower() + "}", item2.Value.ToString().ToLower());
                    }
                    // The replacement runs on the original Template and ignores case, so the rest
                    // of the text keeps its casing. The match evaluator inserts Link2 literally,
                    // so a $ in a URL is not read as substitution syntax.
                    Template = Regex.Replace(Template, Regex.Escape(string.Format("|{0}-{1}|", Link, LinkId)), m => Link2, RegexOptions.IgnoreCase);
                }
            }
            return Template;
        }

        /// <summary>
        /// Returns null when OperationId is 0 or the template is blank; otherwise it fills
        /// placeholders and then links. Each OperationTemplateOrder, taken by ascending
        /// OrderNumber, pairs with the parameter of the same OrderNumber. An order whose entity
        /// table is unknown or whose parameter is missing leaves its {n} untouched.
        /// </summary>
        private string GeneratTemplate(SqlConnection Conn, int OperationId, string OperationTemplate, string JsonParams)
        {
            string Template = null;
            List<OrderParamModel> Params = new List<OrderParamModel>();
            List<OrderKeyValues> OrderKeyValues = new List<OrderKeyValues>();
            if (OperationId != 0 && !string.IsNullOrWhiteSpace(OperationTemplate))
            {
                Template = OperationTemplate;
                if (!string.IsNullOrWhiteSpace(JsonParams))
                {
                    Params = Newtonsoft.Json.JsonConvert.DeserializeObject<List<OrderParamModel>>(JsonParams);
                    if (Params.Any())
                    {
                        List<Model.OperationTemplateOrder> Orders = Conn.GetList<Model.OperationTemplateOrder>(string.Format(" where OperationId={0}", OperationId)).OrderBy(a => a.OrderNumber).ToList();
                        if (Orders.Any())
                        {
                            foreach (Model.OperationTemplateOrder Order in Orders)
                            {
                                string TableName = FindTableName(Conn, Order.EntityTypeId);
                                if (!string.IsNullOrWhiteSpace(TableName))
                                {
                                    OrderParamModel Param = Params.FirstOrDefault(a => a.OrderNumber == Order.OrderNumber);
                                    if (Param != null)
                                    {
                                        string ParamValue = Param.Value.ToString();
                                        string Value = FetchValue(TableName, Order.FilterByColumnName, Order.ShowByColumnName, Param.Value.ToString(), Order.DefaultValue);
                                        if (!string.IsNullOrWhiteSpace(Value))
                                        {
                                            // Example: order 2 on table T, with filter column Id
                                            // and shown column Name, has parameter 5 resolved to
                                            // "Ann". It turns "{2}" into " Ann " and records Name
                                            // = Ann, T.Name = Ann and Id = 5.
                                            Template = Template.Replace("{" + Order.OrderNumber.ToString() + "}", " " + Value + " ");
                                            OrderKeyValues.Add(new OrderKeyValues() { Key = Order.ShowByColumnName, Value = Value });
                                            OrderKeyValues.Add(new OrderKeyValues() { Key = TableName + "." + Order.ShowByColumnName, Value = Value });
                                        }
                                        // The raw parameter is recorded under the filter column
                                        // even when no display value came back, so link templates
                                        // can still use the id.
                                        OrderKeyValues.Add(new OrderKeyValues() { Key = Order.FilterByColumnName, Value = ParamValue });
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (!string.IsNullOrWhiteSpace(Template))
            {
                // Links are expanded even when there were no parameters, so a template with only
                // |link-N| markers is still completed.
                Template = GenerateLink(Conn, Template, OrderKeyValues);
            }
            return Template;
        }

        /// <summary>
        /// Returns one notification of the user in the branch with its rendered Template, or null
        /// when no row matches all three ids. When IsRead is true, the row is marked read before it
        /// is selected, so the returned IsRead is true.
        /// </summary>
        public GetNotificationInfoResponse GetNotificationInfo(int BranchId, int NotificationId, int UserId, bool IsRead = true)
        {
            using (SqlConnection Conn = new SqlConnection(ConnectionStringVita))
            {
                GetNotificationInfoResponse Response = new GetNotificationInfoResponse();
                if (IsRead)
                {
                    UpdateIsRead(BranchId, NotificationId, UserId);
                }
                Model.Notification NotificationModel = Conn.QueryFirstOrDefault<Model.Notification>(string.Format("select * from [Notification].[Notification] where BranchId={0} and NotificationId={1} and UserId={2}", BranchId, NotificationId, UserId));
                if (NotificationModel != null)
                {
                    Operation Operation = Conn.Get<Operation>(NotificationModel.OperationId);
                    Response.NotificationId = NotificationModel.NotificationId;
                    // A notification whose Operation row is missing comes back with
                    // OperationTypeId 0 and a null Template.
                    Response.OperationTypeId = Operation != null ? Operation.OperationTypeId : 0;
                    Response.CreateDateTime = NotificationModel.CreateDateTime;
                    Response.IsRead = NotificationModel.IsRead;
                    if (Operation != null)
                    {
                        Response.Template = GeneratTemplate(Conn, Operation.OperationId, Operation.Template, NotificationModel.JsonParams);
                    }
                    if (IsRead)
                    {
                        UpdateIsRead(BranchId, NotificationId, UserId);
                    }
                    return Response;
                }
                return null;

            }
        }

        /// <summary>
        /// Sets IsRead=1 on one notification of the user in the branch. When NotificationId is null
        /// or 0, it sets it on all of that user's notifications in the branch.
        /// </summary>
        public void UpdateIsRead(int BranchId, int? NotificationId, int UserId)
        {
            using (SqlConnection Conn = new SqlConnection(ConnectionStringVita))
            {
                string Query = string.Format("update [Notification].[Notification] set IsRead=1 where BranchId={0} and UserId={1} ", BranchId, UserId);
                if (NotificationId != null && NotificationId != 0)
                {
                    Query = string.Format("update [Notification].[Notification] set IsRead=1 where BranchId={0} and UserId={1} and NotificationId={2}", BranchId, UserId, NotificationId);
                }
                Conn.Query(Query, buffered: true);
            }
        }

        /// <summary>
        /// Returns one page of the user's notifications of the given type in the branch, newest
        /// NotificationId first, with totals and a rendered Template for each item; PageNumber is
        /// 1-based.
        /// </summary>
        public FetchNotificationResponse FetchNotification(ENotificationType NotificationType, int BranchId, int UserId, int PageSize, int PageNumber)
        {
            FetchNotificationResponse Response = new FetchNotificationResponse();
            string Condition = string.Format(" N.BranchId={0} and N.UserId={1}  and N.NotificationTypeId={2}", BranchId, UserId, (int)NotificationType);
            // Example: PageSize 10 and PageNumber 3 skip 20 rows and return rows 21 to 30 of the
            // ordered list.
            string Query = string.Format(@"select N.NotificationId,N.IsRead,N.CreateDateTime,N.JsonParams,O.OperationTypeId,O.OperationId,O.Template
                                FROM [Notification].[Notification] N
                                inner join  [Notification].[Operation] O on O.OperationId=N.OperationId
                                where  {0}
                                order by N.NotificationId desc
                                OFFSET {1} ROWS FETCH NEXT {2} ROWS ONLY", Condition, PageSize * (PageNumber - 1), PageSize);
            // The count queries use the same join and condition, so notifications without a
            // matching Operation row are left out of the counts just as they are left out of the
            // items.
            string QueryTotalCount = @"select count(*) 
                                FROM [Notification].[Notification] N
                                inner join  [Notification].[Operation] O on O.OperationId=N.OperationId
                                where " + Condition;
            string QueryCountUnRead = @"select count(*) 
                                FROM [Notification].[Notification] N
                                inner join  [Notification].[Operation] O on O.OperationId=N.OperationId
                                where " + Condition + " and IsRead=0 ";
            using (SqlConnection Conn = new SqlConnection(ConnectionStringVita))
            {
                using (SqlConnection Conn2 = new SqlConnection(ConnectionStringVianna))
                {
                    int TotalCount = Conn.QueryFirstOrDefault<int>(QueryTotalCount);
                    Response.TotalCount = TotalCount;
                    if (TotalCount > 0)
                    {
                        // Ceiling division: 25 rows with PageSize 10 give (25 + 9) / 10 = 3 pages.
                        // With no rows, PageCount stays 0.
                        Response.PageCount = (TotalCount + PageSize - 1) / PageSize;
                        Response.PageCount = Response.PageCount > 0 ? Response.PageCount : 1;
                    }
                    Response.PageNumber = PageNumber;
                    // Counts unread notifications over all pages, not only the returned one.
                    Response.UnReadCount = Conn.QueryFirstOrDefault<int>(QueryCountUnRead);
                    // buffered: true reads every row before GeneratTemplate runs its own queries
                    // on the same connection, one rendering per returned row.
                    Response.Items = Conn.Query<FetchNotificationItemDataModel>(Query, buffered: true).ToList().Select(a => new FetchNotificationItem()
                    {
                        NotificationId = a.NotificationId,
                        Template = GeneratTemplate(Conn, a.OperationId, a.Template, a.JsonParams),
                        IsRead = a.IsRead,
                        OperationTypeId = a.OperationTypeId,
                        CreateDateTime = a.CreateDateTime
                    }).ToList();
                }
            }
            return Response;
        }
    }
}
