namespace Caldabex.LMS.Common.Resource.Model {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class ModelResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal ModelResource() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Caldabex.LMS.Common.Resource.Model.ModelResource", typeof(ModelResource).Assembly);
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
        
        public static string AnswerTeacherToExamScoreComplaintTemplate {
            get {
                return ResourceManager.GetString("AnswerTeacherToExamScoreComplaintTemplate", resourceCulture);
            }
        }
        
        public static string AsignUserToLessonTemplate {
            get {
                return ResourceManager.GetString("AsignUserToLessonTemplate", resourceCulture);
            }
        }
        
        public static string CreateContentTemplate {
            get {
                return ResourceManager.GetString("CreateContentTemplate", resourceCulture);
            }
        }
        
        public static string CreateExamTemplate {
            get {
                return ResourceManager.GetString("CreateExamTemplate", resourceCulture);
            }
        }
        
        public static string CreateH5PTemplate {
            get {
                return ResourceManager.GetString("CreateH5PTemplate", resourceCulture);
            }
        }
        
        public static string CreatePracticeAnswerFeedBackTemplate {
            get {
                return ResourceManager.GetString("CreatePracticeAnswerFeedBackTemplate", resourceCulture);
            }
        }
        
        public static string CreatePracticeTemplate {
            get {
                return ResourceManager.GetString("CreatePracticeTemplate", resourceCulture);
            }
        }
        
        public static string CreateProjectAnswerFeedBackTemplate {
            get {
                return ResourceManager.GetString("CreateProjectAnswerFeedBackTemplate", resourceCulture);
            }
        }
        
        public static string CreateProjectTemplate {
            get {
                return ResourceManager.GetString("CreateProjectTemplate", resourceCulture);
            }
        }
        
        public static string CreateScormTemplate {
            get {
                return ResourceManager.GetString("CreateScormTemplate", resourceCulture);
            }
        }
        
        public static string CreateSessionTemplate {
            get {
                return ResourceManager.GetString("CreateSessionTemplate", resourceCulture);
            }
        }
        
        public static string CreateSkyroomSessionTemplate {
            get {
                return ResourceManager.GetString("CreateSkyroomSessionTemplate", resourceCulture);
            }
        }
        
        public static string CreateSurveyTemplate {
            get {
                return ResourceManager.GetString("CreateSurveyTemplate", resourceCulture);
            }
        }
        
        public static string CreateTopicTemplate {
            get {
                return ResourceManager.GetString("CreateTopicTemplate", resourceCulture);
            }
        }
        
        public static string CreateVideoTemplate {
            get {
                return ResourceManager.GetString("CreateVideoTemplate", resourceCulture);
            }
        }
        
        public static string Hour {
            get {
                return ResourceManager.GetString("Hour", resourceCulture);
            }
        }
        
        public static string PracticeTeacherFeedBackTemplate {
            get {
                return ResourceManager.GetString("PracticeTeacherFeedBackTemplate", resourceCulture);
            }
        }
        
        public static string ProjectTeacherFeedBackTemplate {
            get {
                return ResourceManager.GetString("ProjectTeacherFeedBackTemplate", resourceCulture);
            }
        }
        
        public static string ResetPasswordByAdminTemplate {
            get {
                return ResourceManager.GetString("ResetPasswordByAdminTemplate", resourceCulture);
            }
        }
        
        public static string UnsuccessfulLogin {
            get {
                return ResourceManager.GetString("UnsuccessfulLogin", resourceCulture);
            }
        }
    }
}
