// Namespaces the Api's files import although nothing of theirs is used from them; a namespace exists in another
// assembly only through a type, so each holds an empty marker.
namespace Service.Common { internal static class NamespaceMarker { } }
namespace Service.Department.DepartmentVc.Request { internal static class NamespaceMarker { } }
namespace Service.Membership.Menu { internal static class NamespaceMarker { } }
