/*
 * Builds a page title string. The client picks an outer pattern, the title type picks how the
 * titles array is joined, and string.Format places the joined text into that pattern. The titles
 * are a format argument, not the pattern, so braces inside them come out literally.
 */
using Caldabex.LMS.Common.Enums;
using Caldabex.LMS.Common.Resource.Web;

namespace Caldabex.LMS.Framework.Utility
{
    public static class PageTitleHelper
    {


        public static string GetPageTitle(ProjectClient client, PageTitleType pageTitleType, params string[] titles)
        {
            var appName = string.Empty;

            // Both listed clients use a bare {0}, so for them the title passes through unchanged.
            switch (client)
            {
                case ProjectClient.StudentClient:
                    appName = "{0}";
                    break;
                case ProjectClient.AdminClient:
                    appName = "{0}";
                    break;
            }


            var title = string.Empty;
            // Each case reads a fixed number of entries from titles, up to four, and a shorter
            // array throws IndexOutOfRangeException.
            switch (pageTitleType)
            {
                case PageTitleType.EvaluationType:
                    // Example: A, B, C and D give "A B C(D)", with no space before the
                    // parenthesis.
                    title = titles[0] + " " + titles[1] + " " + titles[2] + "(" + titles[3] + ")";
                    break;


                case PageTitleType.NoticePage:
                    // Example: X and Y give "X : Y".
                    title = $"{titles[0]} : {titles[1]}";
                    break;


                case PageTitleType.CourseDetail:
                    title = titles[0];
                    break;

                case PageTitleType.Exam:
                    title = WebResource.Exam + " " + titles[0];
                    break;

                case PageTitleType.Scorm:
                    // titles[0] is followed directly by the Scorm resource text with no space
                    // between them; the Video and Practice cases are built the same way.
                    title = WebResource.PresentedLesson + " : " + titles[0] + WebResource.Scorm + " : " + titles[1];
                    break;

                case PageTitleType.Video:
                    title = WebResource.PresentedLesson + " : " + titles[0] + WebResource.Video + " : " + titles[1];
                    break;

                case PageTitleType.LearningPath:
                    title = WebResource.LearningPath + " " + titles[0];
                    break;



                case PageTitleType.Practice:
                    title = WebResource.PresentedLesson + " : " + titles[0] + WebResource.Practice + " : " + titles[1];
                    break;


                case PageTitleType.ExamClassTitle:
                    // The exam and survey title and report cases share this pattern, with a colon
                    // after the first entry where the evaluation cases use a space.
                    title = titles[0] + " : " + titles[1] + " " + titles[2] + "(" + titles[3] + ")";
                    break;

                case PageTitleType.ExamReport:
                    title = titles[0] + " : " + titles[1] + " " + titles[2] + "(" + titles[3] + ")";
                    break;

                case PageTitleType.SurveyTitle:
                    title = titles[0] + " : " + titles[1] + " " + titles[2] + "(" + titles[3] + ")";
                    break;

                case PageTitleType.SurveyReport:
                    title = titles[0] + " : " + titles[1] + " " + titles[2] + "(" + titles[3] + ")";
                    break;

                case PageTitleType.EvaluationTitle:
                    title = titles[0] + " " + titles[1] + " " + titles[2] + "(" + titles[3] + ")";
                    break;

                // Any other title type uses the first entry alone, so an empty titles array throws
                // here as well.
                default:
                    title = titles[0];
                    break;
            }

            return string.Format(appName, title);
        }



    }
}
