/*
 * Drives a scrolling single-player mission map: it hands each map object its mission data in
 * order, tracks which object is selected, and slides a loot panel up or down with a position
 * tween. On start it walks every chapter's maps and marks the first mission with no stars as the
 * current level; that object calls back through the shared Instance to raise the loot panel and
 * scroll itself into view. The scroll spring's completion sets isLoaded, which gates background
 * clicks. Clicking attack writes the chosen mission into the attack and data managers before the
 * attack scene loads.
 */
using Analytics;
using NordaVel.ThirdPartyHandler;
using UnityEngine;

public class MelvizoSinglePlayerMapController : MonoBehaviour {
    public MelvizoSinglePlayerMapObject[] singlePlayerMapObjects;
    public GameObject lootInfoBackGround;
    /// <summary>
    /// Placeholder values; Awake replaces both with the loot panel tween's authored from and to.
    /// </summary>
    private Vector3 upPosition = new Vector3(0, -360, 0);
    private Vector3 downPosition = new Vector3(0, -430, 0);
    /// <summary>
    /// Set in Awake and cleared in OnDestroy; map objects reach the controller through it while
    /// they initialize.
    /// </summary>
    public static MelvizoSinglePlayerMapController Instance;
    public UILabel stoneCount;
    public UILabel elixerCount;
    public UIScrollView scrollView;
    /// <summary>
    /// True while the loot panel is raised; OnBackgroundClicked only lowers the panel when this is
    /// set.
    /// </summary>
    private bool isLootInfoUP;
    private MelvizoSinglePlayerMapObject currentSinglePlayerMapObject;
    /// <summary>
    /// Stays false until a scroll spring in ScrollToCurrentSinglePlayerMapObject finishes, so
    /// background clicks are ignored before then.
    /// </summary>
    private bool isLoaded;

    private void Awake ()
        {
        Instance = this;
        TweenPosition lootInfotweenPosition = lootInfoBackGround.GetComponent<TweenPosition>();
        // The tween's from is taken as the raised position and its to as the lowered one; the up
        // and down methods swap these into the tween.
        upPosition = lootInfotweenPosition.from;
        downPosition = lootInfotweenPosition.to;
        }

    private void OnDestroy ()
        {
        Instance = null;
        }

    public void SinglePlayerAttackClicked (MelvizoSinglePlayerMapObject singlePlayerMapObject, UIButton button)
        {
        int chapterNumber = 1;
        // Missions numbered above 25 belong to the second chapter: mission 30 gives chapterNumber
        // 2 and list index 1, while mission 25 stays in chapter 1.
        if ((int)singlePlayerMapObject.singlePlayerMission > 25)
            chapterNumber = 2;
        AttackDataManager.getInstance().selectedChapter = AttackDataManager.getInstance().singlePlayerChapterData[chapterNumber - 1];
        DataManager.getInstance().OtherVillageData._userId = singlePlayerMapObject.singlePlayerMapIdData.userId;
        // The mission enum's integer value serves as both the house index and the map ID.
        AttackDataManager.getInstance().SelectedHouseIndex = (int)singlePlayerMapObject.singlePlayerMission;
        AttackDataManager.getInstance().SelectedSinglePlayerMapID = (int)singlePlayerMapObject.singlePlayerMission;
        DataManager.getInstance().currentSinglePlayerMapCost = singlePlayerMapObject.singlePlayerMapIdData.cost;
        Singleton<SceneLoader>.Instance.GoForAttack(button, true, false, false, false);

        // During the tutorial the attack is also logged, and a tutorial attack controller is added
        // after the scene load has started.
        if (TutorialController.Instance != null)
            {
            AnalyticsLogWriter.Instance.LogTutorialAttackUsingPatthar();
            TutorialController.Instance.AddTutorialAttackController();
            }
        }

    private void Start ()
        {
        if (AttackDataManager.getInstance().singlePlayerChapterData == null)
            {
            return;
            }
        InitializeSinglePlayerChapterData();
        }

    public void InitializeSinglePlayerChapterData ()
        {
        if (singlePlayerMapObjects != null)
            {
            int villageIndex = 0;
            bool isLocked = false;

            // Objects are filled in sequence across all chapters, so villageIndex counts globally;
            // with stars 3,1,0,0, objects 0 and 1 show as completed, object 2 becomes the current
            // level and object 3 is locked.
            for (int chapterIndex = 0; chapterIndex < AttackDataManager.getInstance().singlePlayerChapterData.Count; chapterIndex++)
                {
                SinglePlayerChapterData chapterData = AttackDataManager.getInstance().singlePlayerChapterData[chapterIndex];
                for (int index = 0; index < chapterData.SinglePlayerMapID.Count; index++)
                    {
                    // Missions beyond the object array are skipped; this break ends only the inner
                    // loop, so each later chapter breaks at once too.
                    if (villageIndex >= singlePlayerMapObjects.Length)
                        break;
                    SinglePlayerMapIdData singlePlayerMapIdData = chapterData.SinglePlayerMapID[index];
                    int starsWon = singlePlayerMapIdData.starsWon;
                    if (starsWon > 0)
                        {
                        // completed level
                        singlePlayerMapObjects[villageIndex].InitializeSinglePlayerMap(singlePlayerMapIdData, isLocked, false);
                        }
                    else
                        {
                        singlePlayerMapObjects[villageIndex].InitializeSinglePlayerMap(singlePlayerMapIdData, isLocked, true);
                        // Every mission after the first unstarred one is passed as locked,
                        // including later missions that have stars.
                        isLocked = true;
                        }
                    villageIndex++;
                    }
                }
            }
        }

    private void OnDisable ()
        {
        }

    public void SinglePlayerMapObjectClicked (MelvizoSinglePlayerMapObject singlePlayerMapObject)
        {
        // A second click on the already selected object does nothing, leaving the panel and
        // buttons as they are.
        if (singlePlayerMapObject.IsAttackButtonActive())
            {
            return;
            }
        if (TutorialController.Instance)
            return;
        // Every object is reset first, so at most one attack button shows and every name is
        // visible before the clicked object is adjusted.
        DisableAttackButtonOnAllSinglePlayerMapObject();
        EnableAllVillageName();
        if (!singlePlayerMapObject.IsMissionLocked())
            {
            EnableAttackButtonOnCurrentSinglePlayerMapObject(singlePlayerMapObject);
            singlePlayerMapObject.ChangeStateOfVillageName(false);
            }
        // The loot panel is raised for a locked mission too, showing its loot without an attack
        // button.
        SendLootInfoPanelUp(singlePlayerMapObject);
        }

    public void DisableAttackButtonOnAllSinglePlayerMapObject ()
        {
        if (singlePlayerMapObjects != null)
            {
            for (int index = 0; index < singlePlayerMapObjects.Length; index++)
                {
                singlePlayerMapObjects[index].ChangeStateOfAttackButton(false);
                }
            }
        }

    public void EnableAttackButtonOnCurrentSinglePlayerMapObject (MelvizoSinglePlayerMapObject singlePlayerMapObject)
        {
        singlePlayerMapObject.ChangeStateOfAttackButton(true);
        }

    public void OnBackgroundClicked ()
        {
        if (TutorialController.Instance)
            return;
        if (!isLoaded)
            return;
        DisableAttackButtonOnAllSinglePlayerMapObject();
        if (isLootInfoUP)
            {
            SendLootInfoPanelDown();
            }
        EnableAllVillageName();
        }

    public void SendLootInfoPanelUp(MelvizoSinglePlayerMapObject singlePlayerMapObject)
        {
        // Skipping the same object avoids replaying the rise tween; SendLootInfoPanelDown clears
        // this field so the next call animates again.
        if (currentSinglePlayerMapObject != null && currentSinglePlayerMapObject.Equals(singlePlayerMapObject))
            {
            return;
            }
        currentSinglePlayerMapObject = singlePlayerMapObject;
        if (lootInfoBackGround != null)
            {
            isLootInfoUP = true;
            // Resetting before swapping from and to restarts the tween from the lowered position
            // on every call.
            lootInfoBackGround.GetComponent<TweenPosition>().ResetToBeginning();
            lootInfoBackGround.GetComponent<TweenPosition>().from = downPosition;
            lootInfoBackGround.GetComponent<TweenPosition>().to = upPosition;
            lootInfoBackGround.GetComponent<TweenPosition>().PlayForward();
            }
        if (stoneCount != null)
            {
            // Concatenating with an empty string turns the loot amount into label text;
            // lootAvailable needs at least two entries.
            stoneCount.text = string.Empty + singlePlayerMapObject.singlePlayerMapIdData.lootAvailable[0];
            }
        if (elixerCount != null)    
            {
            elixerCount.text = string.Empty + singlePlayerMapObject.singlePlayerMapIdData.lootAvailable[1];
            }
        }

    public void SendLootInfoPanelDown()
        {
        currentSinglePlayerMapObject = null;
        if (lootInfoBackGround != null)
            {
            isLootInfoUP = false;
            lootInfoBackGround.GetComponent<TweenPosition>().ResetToBeginning();
            lootInfoBackGround.GetComponent<TweenPosition>().from = upPosition;
            lootInfoBackGround.GetComponent<TweenPosition>().to = downPosition;
            lootInfoBackGround.GetComponent<TweenPosition>().PlayForward();            
            }
        }

    public void ScrollToCurrentSinglePlayerMapObject(MelvizoSinglePlayerMapObject singlePlayerMapObject)
        {
        Vector3 dest = singlePlayerMapObject.transform.localPosition;
        // The offset is twice the scroll view's position minus the target's; only y is kept,
        // raised by 100. Scroll y 0 and target y 500 give offset y -400.
        Vector3 offset = scrollView.transform.localPosition + (scrollView.transform.localPosition- dest);
        offset.x = 0;
        offset.z = 0;
        offset.y += 100;
        Debug.LogError("offset is " + offset);
        scrollView.MoveRelative(offset);
        // Scrolling stays disabled until one of the spring callbacks below re-enables it.
        scrollView.enabled = false;
        // If no bound correction was needed, the panel jumps to y 0 and springs back to the
        // computed position. Either spring re-enables scrolling and sets isLoaded when it arrives.
        if (!scrollView.RestrictWithinBounds(false))
            {
            Vector3 temp = scrollView.transform.localPosition;
            // Moving by the negative of the current y puts the panel at y 0, and the spring then
            // carries it back to temp, the position just computed.
            scrollView.MoveRelative(new Vector3(0, (-1) * (scrollView.transform.localPosition.y), 0));
            SpringPanel sp = SpringPanel.Begin(scrollView.gameObject, temp, 13, () => {
                scrollView.enabled = true;
                isLoaded = true;
                });
            // The spring is created with strength 13 and then set to 8, so it runs with strength
            // 8.
            sp.strength = 8f;
            }       
        else
            {
            // When RestrictWithinBounds returns true it has already started a SpringPanel on the
            // scroll view, so the callback is attached to that spring.
            scrollView.GetComponent<SpringPanel>().onFinished = () => {
                scrollView.enabled = true;
                isLoaded = true;
                };
            }
        }

    private void EnableAllVillageName()
        {
        if (singlePlayerMapObjects != null)
            {
            for (int index = 0; index < singlePlayerMapObjects.Length; index++)
                {
                singlePlayerMapObjects[index].ChangeStateOfVillageName(true);
                }
            }
        }
    }
