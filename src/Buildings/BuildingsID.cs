/// <summary>
/// Building types, by unit id. The town hall is 0; generators and storages of a resource sit side
/// by side, so each storage is two above the one before it; decorations start at 100.
/// </summary>
public enum BuildingsID
{
    kMillitaryHeadquartor = 0,
    FlourGenerator = 1,
    FlourStorage = 2,
    WoodGenerator = 3,
    WoodStorage = 4,
    kDarkOilDrill = 5,
    kBandHQ = 6,
    kDarkOilStorage = 7,
    kAirMine = 27,
    kDecorationStart = 100,
    kDecoration_PeaceFlag = 101,
    kDecoration_BigFireStand = 102,
    kDecoration_SmallFireStand = 103,
    kDecoration_NatrajGold = 104,
    kDecoration_NatrajStone = 105,
    kDecoration_MarigoldFlower = 106
}
