/*
 * Data access for SectionDetailSkyroomPoint rows, with all behaviour inherited from
 * GenericRepository keyed by int.
 */
using Model.Skyroom;

namespace Data.Skyroom.SectionDetailSkyroomPoint
{
    public class SectionDetailSkyroomPointRepository : Repository.GenericRepository<Model.Skyroom.SectionDetailSkyroomPoint, int>, ISectionDetailSkyroomPointRepository
    {
    }
}
