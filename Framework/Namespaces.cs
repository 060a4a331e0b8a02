// Namespaces the Api and Data files import although nothing of theirs is used from them; a namespace
// exists in another assembly only through a type, so each holds an empty marker.
namespace Framework.Traits { internal static class NamespaceMarker { } }
namespace Framework.Resource { internal static class NamespaceMarker { } }
namespace Framework.DTOs { internal static class NamespaceMarker { } }
namespace Framework.DTOs.Filters { internal static class NamespaceMarker { } }
namespace Framework.Common.Dtos { internal static class NamespaceMarker { } }
namespace Framework.Core { internal static class NamespaceMarker { } }
namespace Framework.Constant { internal static class NamespaceMarker { } }
namespace Framework.DataContext { internal static class NamespaceMarker { } }
namespace Framework.CommonException { internal static class NamespaceMarker { } }
namespace Framework.SemanticConvention { internal static class NamespaceMarker { } }
// 008's Aras/Response/ArasBaseResponse.cs imports this namespace of 008 without using it.
namespace Caldabex.LMS.Framework.Utility { }
