namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// کلید های ترجمه
    /// </summary>
    public enum TranslationKey : byte
    {
        /// <summary>
        /// Backed by byte; value 3 is unused, with TermTitle at 4.
        /// </summary>
        FirstName = 1,
        LastName = 2,

        /// <summary>
        /// عنوان ترم
        /// </summary>
        TermTitle = 4
    }
}
