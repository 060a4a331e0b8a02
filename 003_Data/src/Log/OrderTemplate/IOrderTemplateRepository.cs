/*
 * Standalone order template contract that finds a template entry by template id and order number.
 */
using Data.Repository;
using Model.Log;

namespace Data.Log.OrderTemplate;

public interface IOrderTemplateRepository 
{
    Model.Log.OrderTemplate FindOrderTemplate(int templateId,int orderNumber);
}
