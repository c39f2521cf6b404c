// A plain stand-in for the Leadbolt ad SDK, not the SDK: no ad service is contacted.
using System;

public static class LeadboltAd
{
    public static void loadDisplayAd()
    {
        Console.WriteLine("Leadbolt display ad requested");
    }
}
