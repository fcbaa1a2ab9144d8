/*
 * Declares which axes a random move uses, with None as 0.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public enum RandomMoveCoordinates
{
    None = 0,
    XY = 1,
    XZ = 2,
    YZ = 3,
    XYZ = 4
}
