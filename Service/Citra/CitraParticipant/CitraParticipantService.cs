/*
 * Adds nothing to BaseService; the constructor only passes its two dependencies to the base.
 */
using Data.UnitOfWork;

namespace Service.Citra.CitraParticipant;

public class CitraParticipantService : BaseService, ICitraParticipantService
{
    public CitraParticipantService(IUnitOfWork unitOfWork, IServiceUtility serviceUtility) : base(unitOfWork, serviceUtility)
    {
    }
}
