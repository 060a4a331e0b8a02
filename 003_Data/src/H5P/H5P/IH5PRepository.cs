/*
 * H5P repository contract adding a per-user H5P lookup for a section detail.
 */
using Data.H5P.H5P.Dto;
using Data.Repository;
using Model.H5P;

namespace Data.H5P.H5P;

public interface IH5PRepository : IGenericRepository<Model.H5P.H5P, int>
{
    H5PDto GetH5P(int sectionDetailId, int userId);
}
