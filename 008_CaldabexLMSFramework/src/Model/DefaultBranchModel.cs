namespace Caldabex.LMS.Framework.Model
{
    /// <summary>
    /// The branch kept in the branch cookie as JSON.
    /// </summary>
    public class DefaultBranchModel
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Code { get; set; }
        public string Symbol { get; set; }
    }
}
