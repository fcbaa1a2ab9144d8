/*
 * Displays one mission on the single-player map: a name label, a mission sprite chosen by star
 * count, earned stars and an attack button. The controller calls InitializeSinglePlayerMap with a
 * locked flag and a current-level flag, and locked wins over current. An unlocked current mission
 * shows its attack button, hides its name, and asks the controller's shared Instance to raise the
 * loot panel and scroll to it, so that Instance must be set first.
 */
using UnityEngine;

public class MelvizoSinglePlayerMapObject : MonoBehaviour {
    public UILabel missionName;
    public UISprite missionImage;
    public GameObject starContainer;
    public UISprite[] stars;
    public UISprite overlayMissionImage;
    public UIButton missionButton;
    public UIButton attackButton;
    public SiglePlayerMissionEnum singlePlayerMission;
    public SinglePlayerMapIdData singlePlayerMapIdData;
    private bool _isLocked;
    /// <summary>
    /// Indexed by starsWon for completed missions, so starsWon must be 0 to 5; for example, 2 stars
    /// picks MissionStar_1. Index 0 also marks locked missions.
    /// </summary>
    private string[] missionImages = { "MissionStar_0", "MissionStar_1", "MissionStar_1", "MissionStar_2", "MissionStar_2", "MissionStar_3" };

    public void InitializeSinglePlayerMap (SinglePlayerMapIdData singlePlayerMapIdData, bool isLocked, bool isCurrentLevel)
        {
        SetSpriteOnAttackButton();
        // The attack button starts hidden; only the current-level branch below turns it back on.
        ChangeStateOfAttackButton(false);
        this.singlePlayerMapIdData = singlePlayerMapIdData;
        overlayMissionImage.gameObject.SetActive(false);
        _isLocked = isLocked;
        missionName.text = singlePlayerMapIdData.name;
        if (isLocked)
            {
            starContainer.SetActive(false);
            missionImage.spriteName = missionImages[0];
            }
        else
            {
            if (isCurrentLevel)
                {
                ChangeStateOfAttackButton(true);
                ChangeStateOfVillageName(false);
                MelvizoSinglePlayerMapController.Instance.SendLootInfoPanelUp(this);
                MelvizoSinglePlayerMapController.Instance.ScrollToCurrentSinglePlayerMapObject(this);
                missionImage.spriteName = "defeatFlag";
                if (TutorialController.Instance)
                    {
                    TutorialTaskIndicator.AddVerticalArrow(attackButton.gameObject, 100, false);
                    }
                }
            else
                {
                missionImage.spriteName = missionImages[singlePlayerMapIdData.starsWon];
                }
            // The first starsWon stars turn yellow, so stars needs at least that many entries; the
            // remaining stars keep their scene sprite.
            for (int starIndex = 0; starIndex < singlePlayerMapIdData.starsWon; starIndex++)
                {
                stars[starIndex].spriteName = "YellowStar";
                }
            }
        }

    public void ChangeStateOfAttackButton (bool shouldActive)
        {
        attackButton.gameObject.SetActive(shouldActive);
        }

    public void ChangeStateOfVillageName (bool shouldActive)
        {
        missionName.gameObject.SetActive(shouldActive);
        }

    public bool IsAttackButtonActive ()
        {
        return attackButton.gameObject.activeSelf;
        }

    public bool IsMissionLocked ()
        {
        return _isLocked;
        }

    private void SetSpriteOnAttackButton ()
        {
        attackButton.normalSprite = "findmatch";
        attackButton.disabledSprite = "find_match_pressed";
        }
    }
