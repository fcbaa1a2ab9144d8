/*
 * Declares two enums: five numbered decoration IDs, and indices for decoration record fields named
 * after CSV columns.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public enum DecorationsID
{
    /// <summary>
    /// Later members count up by one from 31, so kDecoration2 is 32 and kDecoration5 is 35.
    /// </summary>
    kDecoration1 = 0x1F,
    kDecoration2,
    kDecoration3,
    kDecoration4,
    kDecoration5
}
internal enum DecorationsCSVFields
{
    /// <summary>
    /// Values run 0 through 33 in declaration order, so inserting a member shifts every later
    /// index.
    /// </summary>
    CSB_Name,
    CSB_TID,
    CSB_Type,
    CSB_InfoTID,
    CSB_SWF,
    CSB_ExportName,
    CSB_BaseImage,
    CSB_BuildTimeD,
    CSB_BuildResource,
    CSB_BuildCost,
    CSB_RequiredExpLevel,
    CSB_MaxCount,
    CSB_Width,
    CSB_Height,
    CSB_DecorationAnimName,
    CSB_DecorationSpriteName,
    CSB_SpriteHeight,
    CSB_SpriteWidth,
    CSB_DecorationShadowName,
    CSB_RemovalCost,
    CSB_Icon,
    CSB_BaseGfx,
    CSB_ExportNameBase,
    CSB_IsRed,
    CSB_NotInShop,
    CSB_VillageType,
    CSB_RedMul,
    CSB_GreenMul,
    CSB_BlueMul,
    CSB_RedAdd,
    CSB_GreenAdd,
    CSB_BlueAdd,
    CSB_LightsOn,
    CSB_DecoPath
}
