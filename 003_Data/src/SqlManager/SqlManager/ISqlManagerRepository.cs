/*
 * Runs a raw SQL script text and returns its result as dynamic.
 */
namespace Data.SqlManager.SqlManager;

public interface ISqlManagerRepository
{
    dynamic RunScriptWithReturnDynamic(string sql);
}
