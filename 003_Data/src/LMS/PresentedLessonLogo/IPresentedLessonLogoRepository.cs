/*
 * Int-keyed generic repository contract for PresentedLessonLogo, with no members of its own.
 */
using Data.Repository;

namespace Data.LMS.PresentedLessonLogo;

public interface IPresentedLessonLogoRepository : IGenericRepository<Model.LMS.PresentedLessonLogo, int>
{
}
