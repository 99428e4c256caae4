/*
 * Quest trigger whose French description reads "reach a ranking in the global ladder". It stores
 * one integer target ranking, which is 0 when built without arguments.
 */
namespace com.pelnerix.omg.data
{
[EditionName("LadderRanking")]
[System.ComponentModel.Description(@"Atteindre un classement dans le ladder global")]
public class LadderRankingQuestTrigger : QuestTrigger
{
    public LadderRankingQuestTrigger()
    {
    }

    public LadderRankingQuestTrigger(
        int ranking)
    {
        m_ranking = ranking;
    }

    public int Ranking
    {
        get
        {
            return m_ranking;
        }
        set
        {
            m_ranking = value;
        }
    }



    private int m_ranking;
}
}
