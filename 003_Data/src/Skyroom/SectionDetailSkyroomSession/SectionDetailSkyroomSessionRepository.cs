/*
 * Data access for SectionDetailSkyroomSession rows, with all behaviour inherited from
 * GenericRepository keyed by int.
 */
using Model.Skyroom;

namespace Data.Skyroom.SectionDetailSkyroomSession
{
    public class SectionDetailSkyroomSessionRepository : Repository.GenericRepository<Model.Skyroom.SectionDetailSkyroomSession, int>, ISectionDetailSkyroomSessionRepository
    {
    }
}
