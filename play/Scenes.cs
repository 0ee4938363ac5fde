using System;
using UnityEngine;

/// <summary>
/// The build's scene list: the scenes in build order, and the objects each scene puts its scripts
/// on. Every other object a script's inspector names is a placeholder the engine stand-in makes.
/// </summary>
public static class Scenes
{
    public static string[] Names = { "Loading", "mainmenu", "levelselection", "controlselection", "gameplay", "failcomplete" };

    public static void Build(int index)
    {
        switch (index)
        {
            case 0:
                Add("AdsManager", typeof(AdsManager));
                Add("AdInitialization", typeof(AdInitialization));
                break;
            case 1:
                Add("mainmenu", typeof(mainmenu));
                Add("ad", typeof(ad));
                break;
            case 2:
                Add("levelselection", typeof(levelselection));
                break;
            case 3:
                Add("controlselection", typeof(controlselection));
                break;
            case 4:
                // The player car comes first: its gameplay.Start must see failcomplete.levelscomplete
                // (the garage after level 20) before mainscript.Start clears it.
                Add("playercar", typeof(gameplay), typeof(driverdooropen));
                Add("mainscript", typeof(mainscript));
                Add("level1script", typeof(level1script));
                Add("AdShow", typeof(AdShow));
                Add("FreeCoins", typeof(FreeCoins));
                Add("cube", typeof(level1cube));
                Add("toppoint", typeof(TractorPoint1)).SetActive(false);
                for (int i = 1; i <= 3; i++) Add("driversit" + i, typeof(driversit)).SetActive(false);
                Add("sit1").tag = "sit1";
                Add("see1").tag = "see1";
                break;
            case 5:
                Add("failcomplete", typeof(failcomplete));
                break;
        }
    }

    static GameObject Add(string name, params Type[] scripts)
    {
        var go = new GameObject(name);
        foreach (var script in scripts) go.AddComponent(script);
        return go;
    }
}
