/*
 * A player's resource amounts, in the order the server sends them, plus coins.
 */
using System.Collections.Generic;

public class ProfileResources
{
    public List<int> curResources = new List<int>();
    public int curCoins;
}
