/*
 * Builds a dark barrack info panel by hand: a scroll view with a grid, labels, a hidden troop
 * frame template and two hidden info bars. The tests then check what SetData fills in for building
 * type 9 at several levels: the name, description and image, a troop frame in the grid, greying
 * and an unlock message at low levels, and bars measured against the top level. The constructor
 * wires every field the panel uses. Frame reads the grid, so it works only after SetData has run.
 */
using UnityEngine;
using Xunit;

public class DarkBarrackTests : Scene
{
    private DarkBarrackInfoBase panel;
    private InfoBarDetails healthBar;
    private InfoBarDetails troopsBar;

    /// <summary>Builds the panel as its prefab holds it, with a player whose troop 10 is at level 3.</summary>
    public DarkBarrackTests()
    {
        // Troop 10 at level 3 is what the info popup later shows as "Level 3".
        new GameObject("CharacterManager").AddComponent<CharacterManager>().troopLevels[(CharacterId)10] = 3;
        GameObject root = new GameObject("DarkBarrackInfo");
        panel = root.AddComponent<DarkBarrackInfoBase>();
        GameObject scroll = Child(root, "ScrollView");
        panel._scrollView = scroll.AddComponent<UIScrollView>();
        // The collider lets the first test check that SetData turns scrolling off.
        scroll.AddComponent<BoxCollider>();
        panel._scrollGrid = Child(scroll, "Grid").AddComponent<UIGrid>();
        panel.buildingImg = Child(root, "Image").AddComponent<UI2DSprite>();
        panel.buildingName = Child(root, "Name").AddComponent<UILabel>();
        panel.description = Child(root, "Description").AddComponent<UILabel>();
        panel.levelLabel = Child(root, "Level").AddComponent<UILabel>();
        panel._troopUnlockMessage = Child(root, "UnlockMessage").AddComponent<UILabel>();
        panel._troopRef = Child(root, "TroopFrame");
        TroopFrame frame = panel._troopRef.AddComponent<TroopFrame>();
        frame.face = Child(panel._troopRef, "Face").AddComponent<UISprite>();
        frame.costIcon = Child(panel._troopRef, "CostIcon").AddComponent<UISprite>();
        frame.costlabel = Child(panel._troopRef, "CostLabel").AddComponent<UILabel>();
        GameObject button = Child(panel._troopRef, "InfoButton");
        button.AddComponent<UISprite>();
        frame.button = button.AddComponent<UIButton>();
        // The template starts inactive, while the frame that SetData puts in the grid is asserted
        // active.
        panel._troopRef.SetActive(false);
        healthBar = Bar(root, 0);
        troopsBar = Bar(root, 1);
    }

    /// <summary>
    /// Index 0 is the health bar and 1 the troops bar. Each bar's icon and root go into the panel's
    /// arrays at that index, and the bar starts hidden so a test can see SetData show it.
    /// </summary>
    private InfoBarDetails Bar(GameObject root, int index)
    {
        GameObject bar = Child(root, "Bar" + index);
        InfoBarDetails details = bar.AddComponent<InfoBarDetails>();
        details.nameOfPower = Child(bar, "Name").AddComponent<UILabel>();
        details.countOfPower = Child(bar, "Count").AddComponent<UILabel>();
        details.greenBar = Child(bar, "GreenBar").AddComponent<UISlider>();
        panel.powerIcons[index] = Child(bar, "Icon").AddComponent<UISprite>();
        panel.bars[index] = bar;
        bar.SetActive(false);
        return details;
    }

    /// <summary>
    /// Takes the grid's first child, so the grid must already have been filled by SetData.
    /// </summary>
    private TroopFrame Frame()
    {
        return panel._scrollGrid.transform.GetChild(0).GetComponent<TroopFrame>();
    }

    [Fact]
    public void PanelShowsTheBuildingAndItsTroopAndOpensTheTroopInfo()
    {
        panel.SetData(new GameObject("JuiceBar").AddComponent<BuildingController>(), 9, 1);

        Assert.Equal("Juice Bar", panel.buildingName.text);
        Assert.Equal("Unlocks the dark troops and trains them.", panel.description.text);
        // The expected "Level-0" and "Building9_0" differ from the level 1 passed to SetData.
        Assert.Equal("Level-0", panel.levelLabel.text);
        Assert.Equal("Building9_0", panel.buildingImg.sprite2D.name);
        Assert.False(panel._scrollView.GetComponent<BoxCollider>().enabled);
        TroopFrame frame = Frame();
        Assert.True(frame.gameObject.activeSelf);
        Assert.Equal("10", frame.name);
        Assert.Equal("Dark Warrior", frame.costlabel.text);
        Assert.Equal("Troop10", frame.face.spriteName);
        Assert.Equal(Color.gray, frame.face.color);
        Assert.Equal(Color.white, frame.button.GetComponent<UISprite>().color);
        Assert.True(panel._troopUnlockMessage.gameObject.activeSelf);
        Assert.True(healthBar.gameObject.activeSelf && troopsBar.gameObject.activeSelf);
        Assert.Equal("Health", healthBar.nameOfPower.text);
        Assert.Equal("Troops Unlocked", troopsBar.nameOfPower.text);
        Assert.Equal(new[] { "Health", "buddy" }, new[] { panel.powerIcons[0].spriteName, panel.powerIcons[1].spriteName });

        // Pressing info opens an InfoBase, found by type, whose level label comes from the
        // CharacterManager entry set in the constructor.
        panel.OnInfoPressed(frame);

        InfoBase info = Object.FindObjectOfType<InfoBase>();
        Assert.Equal("Dark Warrior", info.nameLabel.text);
        Assert.Equal("Level 3", info.levelLabel.text);
    }

    /// <summary>
    /// At level 1 the first test sees the face grey. At level 2 the face is not grey, yet the
    /// unlock message shows. At level 3 neither holds.
    /// </summary>
    [Theory]
    [InlineData(2, false, true)]
    [InlineData(3, false, false)]
    public void TroopIsGreyedAndItsUnlockTextShownAtLowLevels(int level, bool greyed, bool unlockText)
    {
        // SetData gets no controller here, and only the troop frame and the unlock message are
        // checked.
        panel.SetData(null, 9, level);

        Assert.Equal(greyed, Frame().face.color == Color.gray);
        Assert.Equal(greyed, Frame().costIcon.gameObject.activeSelf);
        Assert.Equal(unlockText, panel._troopUnlockMessage.gameObject.activeSelf);
        if (unlockText)
        {
            Assert.Equal("Level 2 Juice Bar Required", panel._troopUnlockMessage.text);
            Assert.Equal(Color.yellow, panel._troopUnlockMessage.color);
        }
    }

    [Fact]
    public void BarsCompareTheLevelWithTheTopLevel()
    {
        // The expected values are level against top level: 5500 / 12500 = 0.44 for health and 2 /
        // 5 = 0.4 for troops, compared to three decimal places.
        panel.SetData(null, 9, 3);

        Assert.Equal("5,500 / 12,500", healthBar.countOfPower.text);
        Assert.Equal(0.44f, healthBar.greenBar.value, 3);
        Assert.Equal("2 / 5", troopsBar.countOfPower.text);
        Assert.Equal(0.4f, troopsBar.greenBar.value, 3);
    }
}
