// Namespaces the Api's files import although nothing of theirs is used from them; a namespace exists only
// through a type, so each holds an empty marker.
namespace Api.Areas.Api.Model { internal static class NamespaceMarker { } }
namespace Api.Attribute { internal static class NamespaceMarker { } }
namespace Api.Attributes { internal static class NamespaceMarker { } }
namespace Api.Base { internal static class NamespaceMarker { } }
namespace Api.Base.Filter { internal static class NamespaceMarker { } }
namespace Api.Controllers { internal static class NamespaceMarker { } }
namespace Api.Filters { internal static class NamespaceMarker { } }
namespace Api.Helper { internal static class NamespaceMarker { } }
namespace Api.Hosting.ResultFilter { internal static class NamespaceMarker { } }
namespace SelvarenClinic.Configurations { internal static class NamespaceMarker { } }
