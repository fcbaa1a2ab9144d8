using System.Collections.Generic;

/// <summary>
/// What the player can attack: the campaign chapters, other players' maps, and the chosen target.
/// </summary>
public class AttackDataManager
{
    private static AttackDataManager instance;

    public List<SinglePlayerChapterData> singlePlayerChapterData;
    public List<MultiPlayerMapIdData> multiPlayerAttackdata = new List<MultiPlayerMapIdData>();
    public SinglePlayerChapterData selectedChapter;
    public int SelectedHouseIndex;
    public int SelectedSinglePlayerMapID;

    public static AttackDataManager getInstance()
    {
        if (instance == null)
        {
            instance = new AttackDataManager();
        }
        return instance;
    }
}
