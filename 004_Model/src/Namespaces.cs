// Namespaces the Data and Api files import although nothing of theirs is used from them; a namespace
// exists in another assembly only through a type, so each holds an empty marker.
namespace Model.Base { internal static class NamespaceMarker { } }
namespace Model.Common { internal static class NamespaceMarker { } }
namespace Model.Branches { internal static class NamespaceMarker { } }
namespace Model.User { internal static class NamespaceMarker { } }
namespace Model.Dtos.UI { internal static class NamespaceMarker { } }
