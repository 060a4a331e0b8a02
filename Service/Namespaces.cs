// Namespaces the Api's files import although nothing of theirs is used from them; a namespace exists in another
// assembly only through a type, so each holds an empty marker.
namespace Service.Common { internal static class NamespaceMarker { } }
namespace Service.Department.DepartmentVc.Request { internal static class NamespaceMarker { } }
namespace Service.LearningPath.SectionDetail.Response { internal static class NamespaceMarker { } }
namespace Service.LMS.Branch.Request { internal static class NamespaceMarker { } }
namespace Service.Share { internal static class NamespaceMarker { } }
namespace Service.Share.Dto { internal static class NamespaceMarker { } }
