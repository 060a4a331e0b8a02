namespace Service.Citra.CitraParticipant;

/// <summary>
/// The users of the Citra rooms (Bralenex.BralenexParticipant); CitraController takes it but calls nothing of it.
/// </summary>
public interface ICitraParticipantService
{
}
