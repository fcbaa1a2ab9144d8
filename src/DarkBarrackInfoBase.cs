/*
 * Fills an info panel for one building with its name, description, level label, a scaled image,
 * one troop frame cloned from a template into a grid, and two progress bars. SetData reads the
 * building's table at CSVBuildingData[buildingId + 2], where row level - 1 is the current level
 * and the last row is the top level. Each cloned TroopFrame stores a troop id and level, which
 * OnInfoPressed later passes on to open that troop's detail view.
 */
using System;
using UnityEngine;

public class DarkBarrackInfoBase : MonoBehaviour
{
	public UIGrid _scrollGrid;

	public UIScrollView _scrollView;

	public UI2DSprite buildingImg;

	public UILabel buildingName;

	public UILabel description;

	public UILabel levelLabel;

	public UISprite _levelSprite;

	public GameObject _troopRef;

	public GameObject _troopInfoButton;

	public UILabel _troopName;

	public UISprite _troopImage;

	public UILabel _troopUnlockMessage;

	public GameObject[] bars = new GameObject[2];

	public UISprite[] powerIcons = new UISprite[2];

	private void Start()
	{
	}

	private void Update()
	{
	}

	public void SetData(BuildingController build, int buildingId, int level)
	{
		// The last row index of the building's table serves as the top level; a table with 6 rows
		// gives topLevelRow = 5.
		int topLevelRow = Constant.CSVBuildingData[buildingId + 2].Count - 1;
		// The label uses the incoming level before the zero check below, so a level of 0 is shown
		// as -1.
		levelLabel.text = UIFunctions.GetTextDataFromKey("Level") + "-" + (level - 1);
		buildingName.text = UIFunctions.GetTextDataFromKey(UIFunctions.GetBuildingName(buildingId));
		description.text = UIFunctions.GetBuildingDescription(buildingId);
		// Raising 0 to 1 keeps level - 1 at row 0 for the image and the table lookups that follow.
		if (level == 0)
		{
			level = 1;
		}
		UIFunctions.DisplayBuildingImage(buildingImg, buildingId, level - 1, false, false, false, false);
		buildingImg.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);
		_troopUnlockMessage.gameObject.SetActive(false);
		// The bounds make this loop run once, for troop id 10 only.
		for (int i = 10; i <= 10; i++)
		{
			// The clone is named after its id and joined to the grid, and its cost label holds the
			// troop's name text.
			GameObject troopFrameObject = UnityEngine.Object.Instantiate(_troopRef);
			troopFrameObject.name = string.Empty + i;
			_scrollGrid.AddChild(troopFrameObject.transform);
			troopFrameObject.SetActive(true);
			troopFrameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
			troopFrameObject.transform.localScale = Vector3.one;
			troopFrameObject.GetComponent<TroopFrame>().costIcon.gameObject.SetActive(false);
			troopFrameObject.GetComponent<TroopFrame>().costlabel.text = UIFunctions.GetTextDataFromKey(UIFunctions.GetTroopName(i));
			troopFrameObject.GetComponent<TroopFrame>().id = i;
			troopFrameObject.GetComponent<TroopFrame>().Level = Singleton<CharacterManager>.Instance.GetCurrentTroopLevel((CharacterId)i);
			Debug.Log(string.Concat("G-troop id: ", troopFrameObject.GetComponent<TroopFrame>().id, " Level: ", troopFrameObject.GetComponent<TroopFrame>().Level, " name: ", i, " d-Level: ", level));
			UIFunctions.SetTroopFace(troopFrameObject.GetComponent<TroopFrame>().face, i);
			// With i = 10 this holds only when level is below 2, which after the zero check means
			// level 1. The frame is then grayed and its cost icon shown.
			if (i > level + 8)
			{
				UIFunctions.SetSpriteToGray(troopFrameObject, true);
				troopFrameObject.GetComponent<TroopFrame>().costIcon.gameObject.SetActive(true);
				Debug.Log("into IF1");
			}
			// This holds for levels 1 and 2. The message then names level i - 8, which is 2.
			if (i >= level + 8)
			{
				_troopUnlockMessage.gameObject.SetActive(true);
				_troopUnlockMessage.color = Color.yellow;
				_troopUnlockMessage.text = UIFunctions.GetTextDataFromKey("Level") + " " + (i - 8) + " " + UIFunctions.GetTextDataFromKey("JuiceBar_Name") + " " + UIFunctions.GetTextDataFromKey("Required");
				Debug.Log("into IF2");
			}
			// This runs after any graying of the whole frame, so the button is always set back to
			// its normal colors.
			UIFunctions.SetSpriteToGray(troopFrameObject.GetComponent<TroopFrame>().button.gameObject, false);
		}
		_scrollView.GetComponent<BoxCollider>().enabled = false;
		InfoBarDetails[] infoBars = new InfoBarDetails[2];
		for (int j = 0; j < 2; j++)
		{
			infoBars[j] = bars[j].GetComponent<InfoBarDetails>();
		}
		infoBars[0].nameOfPower.text = UIFunctions.GetTextDataFromKey("Health");
		powerIcons[0].spriteName = "Health";
		// Column 4 holds health; the current level's row is compared with the top row.
		infoBars[0].countOfPower.text = UIFunctions.GetStringWithComma(int.Parse(Constant.CSVBuildingData[buildingId + 2][level - 1][4])) + " / " + UIFunctions.GetStringWithComma(int.Parse(Constant.CSVBuildingData[buildingId + 2][topLevelRow][4].ToString()));
		// The bar fills by the ratio of current to top health; 500 of 2000 gives 0.25.
		infoBars[0].greenBar.value = float.Parse(Constant.CSVBuildingData[buildingId + 2][level - 1][4].ToString()) / float.Parse(Constant.CSVBuildingData[buildingId + 2][topLevelRow][4].ToString());
		infoBars[0].gameObject.SetActive(true);
		infoBars[1].nameOfPower.text = UIFunctions.GetTextDataFromKey("TroopsUnlocked");
		powerIcons[1].spriteName = "buddy";
		// Troops unlocked counts level - 1 against the top level; level 3 of top level 5 reads "2 / 5"
		// and fills 0.4.
		infoBars[1].countOfPower.text = level - 1 + " / " + topLevelRow;
		infoBars[1].greenBar.value = (float)(level - 1) / (float)topLevelRow;
		infoBars[1].gameObject.SetActive(true);
	}

	public void OnInfoPressed(TroopFrame troop)
	{
		Debug.Log("DB-Id: " + troop.id + "DB-Level: " + troop.Level);
		// The id and level come from the values stored on the frame in SetData.
		InfoBase.CreateTroopInfo(troop.id, troop.Level, true);
	}
}
