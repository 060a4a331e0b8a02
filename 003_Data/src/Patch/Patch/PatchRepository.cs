/*
 * Implements IPatchRepository wholly through the inherited GenericRepository, adding no members.
 */
using Data.Repository;

namespace Data.Patch.Patch;

public class PatchRepository : GenericRepository<Model.Patch.Patch, int>, IPatchRepository
{
}
