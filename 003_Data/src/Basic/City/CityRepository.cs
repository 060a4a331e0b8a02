/*
 * Generic int-keyed repository for city records, with no extra members.
 */
using Data.Repository;
namespace Data.Basic.City;

public class CityRepository: GenericRepository<Model.Basic.City, int>, ICityRepository
{
}
