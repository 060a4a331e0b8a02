/*
 * Data access for DepartmentSkyroom rows, using only the inherited generic CRUD operations.
 */
using Dapper;
using Data.Repository;
using Model.Skyroom;

namespace Data.Skyroom.DepartmentSkyroom;

public class DepartmentSkyroomRepository : GenericRepository<Model.Skyroom.DepartmentSkyroom, int>, IDepartmentSkyroomRepository
{
}
