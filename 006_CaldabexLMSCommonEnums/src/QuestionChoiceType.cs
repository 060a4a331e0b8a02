using System.ComponentModel.DataAnnotations;
using Caldabex.LMS.Common.Resource;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Common.Enums
{
    /// <summary>
    /// نوع انتخاب سوال
    /// </summary>
    public enum QuestionChoiceType : byte
    {
        /// <summary>
        ///         تعدادچند گزینه ای
        /// </summary>
        [LocalizedDescription(nameof(WebResource.MultipleChoice), typeof(WebResource))]
        MultipleChoice = 0b00000001,

        /// <summary>
        /// تک گزینه ای 
        /// </summary>
        [LocalizedDescription(nameof(WebResource.SingleChoice), typeof(WebResource))]
        SingleChoice = 0b00001000,

        /// <summary>
        /// تشریحی
        /// </summary>
        [LocalizedDescription(nameof(WebResource.Descriptive), typeof(WebResource))]
        Descriptive = 0b00010000,
    }
}
