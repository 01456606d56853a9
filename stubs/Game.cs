// Stand-in for the game PEAK's own classes that the plug-in patches or reads: plain, so that the plug-in's code
// runs. Not the game's code. The patched methods are kept from inlining, so that Harmony's patches run.
using System.Runtime.CompilerServices;
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    public string heroTitle;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetHeroTitle(string text)
    {
        heroTitle = text;
    }
}

public class MainCamera : MonoBehaviour
{
    public int frames;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update()
    {
        frames++;
    }
}

public class Character : MonoBehaviour
{
    public static Character localCharacter;

    public bool inAirport;
}
