/*
 * Standalone entity type contract offering only a lookup by id.
 */
using Data.Repository;
using Model.Log;

namespace Data.Log.EntityType;

public interface IEntityTypeRepository 
{

    Model.Log.EntityType GetById(int entityTypeId);
}
