// Namespaces the Api's files import although nothing of theirs is used from them; a namespace exists in another
// assembly only through a type, so each holds an empty marker.
namespace Service.Common { internal static class NamespaceMarker { } }
namespace Service.Department.DepartmentVc.Request { internal static class NamespaceMarker { } }
namespace Service.LearningPath.SectionDetail.Response { internal static class NamespaceMarker { } }
namespace Service.Membership.Menu { internal static class NamespaceMarker { } }
namespace Service.Lesson.Lesson.Request { internal static class NamespaceMarker { } }
namespace Service.LMS.Branch.Request { internal static class NamespaceMarker { } }
namespace Service.Share { internal static class NamespaceMarker { } }
namespace Service.Share.Dto { internal static class NamespaceMarker { } }
namespace Service.Report { internal static class NamespaceMarker { } }
namespace Service.Report.Report.Dtos { internal static class NamespaceMarker { } }
namespace Service.Report.Report.Request { internal static class NamespaceMarker { } }
namespace Service.Lesson { internal static class NamespaceMarker { } }
namespace Service.Lesson.Dtos { internal static class NamespaceMarker { } }
namespace Service.Lesson.Request { internal static class NamespaceMarker { } }
namespace Service.Lesson.Response { internal static class NamespaceMarker { } }
namespace Service.Research.ResearchActivity.Response { internal static class NamespaceMarker { } }
namespace Service.Research.ResearchCriteria.Dtos { internal static class NamespaceMarker { } }
namespace Service.Research.ResearchRecording.Dtos { internal static class NamespaceMarker { } }
namespace Service.Section.Request { internal static class NamespaceMarker { } }
namespace Service.Section.Response { internal static class NamespaceMarker { } }
namespace Service.User.Dtos { internal static class NamespaceMarker { } }
namespace Service.QA.UserAssistance { internal static class NamespaceMarker { } }
namespace Service.Exam.ExamObjection.Response { internal static class NamespaceMarker { } }
