/*
 * Standalone template contract returning a template's format string by template id.
 */
using Data.Repository;
using Model.Log;

namespace Data.Log.Template;

public interface ITemplateRepository 
{
    string FindTemplateFormat(int templateId);
}
