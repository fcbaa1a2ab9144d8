/*
 * Declares seven explicitly numbered fade modes, four of them tied to a collision.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public enum FadeInOutStatus
{
    In = 0,
    Out = 1,
    InOut = 2,
    In_OutAfterCollision = 3,
    InAfterCollision = 4,
    OutAfterCollision = 5,
    InOutAfterCollision = 6
}
