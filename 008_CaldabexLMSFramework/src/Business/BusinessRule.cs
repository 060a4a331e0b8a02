namespace Caldabex.LMS.Framework.Business
{
    /// <summary>
    /// A rule broken during validation (BaseBusiness.AddBrokenRule).
    /// </summary>
    public class BusinessRule
    {
    }
}
