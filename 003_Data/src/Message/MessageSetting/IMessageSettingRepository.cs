/*
 * Repository contract for int-keyed MessageSetting models, adding nothing to IGenericRepository.
 */
using Data.Repository;

namespace Data.Message.MessageSetting;

public interface IMessageSettingRepository : IGenericRepository<Model.Message.MessageSetting, int>
{
}
