/*
 * Int-keyed resource value storage with a query for the custom resource values of one branch in
 * one language.
 */
using System.Collections.Generic;
using Data.Repository;
using Data.Resource.ResourceValue.Dtos;

namespace Data.Resource.ResourceValue;

public interface IResourceValueRepository : IGenericRepository<Model.Resource.ResourceValue,int>
{
    IEnumerable<CustomResourceValueDto> CustomResourceValue(int branchId, int languageId);
}
