/*
 * Data access for SectionDetailSkyroomActivityStatus rows, with every operation inherited from
 * GenericRepository keyed by int.
 */
using Model.Skyroom;

namespace Data.Skyroom.SectionDetailSkyroomActivityStatus
{
    public class SectionDetailSkyroomActivityStatusRepository : Repository.GenericRepository<Model.Skyroom.SectionDetailSkyroomActivityStatus, int>, ISectionDetailSkyroomActivityStatusRepository
    {
    }
}
