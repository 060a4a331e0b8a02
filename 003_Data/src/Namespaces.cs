// Namespaces the Data files import although nothing of theirs is used from them; each holds an
// empty marker so that the using directive compiles.
namespace Data.Membership.Project { internal static class NamespaceMarker { } }
namespace Data.Exam.MultipleChoiceAnswer.Dtos { internal static class NamespaceMarker { } }
namespace Data.Exam.SingleChoiceAnswer.Dtos { internal static class NamespaceMarker { } }
