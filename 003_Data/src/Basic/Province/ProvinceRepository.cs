/*
 * Province data access with no members of its own; all behavior comes from GenericRepository keyed
 * by int.
 */
using Data.Repository;
using Dapper;
using Framework.Helper;
using Framework.Enums;
using Framework.DTOs;
using Framework.DTOs.Filters;
using Model.Basic;

namespace Data.Basic.Province;

public class ProvinceRepository : GenericRepository<Model.Basic.Province, int>, IProvinceRepository
{
}
