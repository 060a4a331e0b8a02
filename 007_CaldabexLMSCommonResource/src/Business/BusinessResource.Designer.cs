namespace Caldabex.LMS.Common.Resource.Business {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class BusinessResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal BusinessResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Caldabex.LMS.Common.Resource.Business.BusinessResource", typeof(BusinessResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActivityIsOutOfDate {
            get {
                return ResourceManager.GetString("ActivityIsOutOfDate", resourceCulture);
            }
        }
        
        public static string ExamStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("ExamStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string LessonStartDateIsBiggerThanEndDate {
            get {
                return ResourceManager.GetString("LessonStartDateIsBiggerThanEndDate", resourceCulture);
            }
        }
        
        public static string MeetingStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("MeetingStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string PracticeStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("PracticeStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string PresentedLessonDateIsNotValidate {
            get {
                return ResourceManager.GetString("PresentedLessonDateIsNotValidate", resourceCulture);
            }
        }
        
        public static string ProjectStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("ProjectStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string RoleIsNotDeletable {
            get {
                return ResourceManager.GetString("RoleIsNotDeletable", resourceCulture);
            }
        }
        
        public static string ScoreIsOutOfRange {
            get {
                return ResourceManager.GetString("ScoreIsOutOfRange", resourceCulture);
            }
        }
        
        public static string SectionDetailCitraSessionStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("SectionDetailCitraSessionStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string SectionDetailSkyroomSessionStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("SectionDetailSkyroomSessionStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string SectionHasContents {
            get {
                return ResourceManager.GetString("SectionHasContents", resourceCulture);
            }
        }
        
        public static string SurveyStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("SurveyStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
        
        public static string TopicStartDateCantBeforPresentedLesson {
            get {
                return ResourceManager.GetString("TopicStartDateCantBeforPresentedLesson", resourceCulture);
            }
        }
    }
}
