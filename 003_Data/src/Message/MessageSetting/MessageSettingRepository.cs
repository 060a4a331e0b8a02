/*
 * Implements IMessageSettingRepository wholly through the inherited GenericRepository, adding no
 * members.
 */
using Data.Repository;

namespace Data.Message.MessageSetting;

public class MessageSettingRepository : GenericRepository<Model.Message.MessageSetting, int>, IMessageSettingRepository
{
}
