/*
 * Data access for SectionDetailSkyroomScore rows, with all behaviour inherited from
 * GenericRepository keyed by int.
 */
using Model.Skyroom;

namespace Data.Skyroom.SectionDetailSkyroomScore
{
    public class SectionDetailSkyroomScoreRepository : Repository.GenericRepository<Model.Skyroom.SectionDetailSkyroomScore, int>, ISectionDetailSkyroomScoreRepository
    {
    }
}
