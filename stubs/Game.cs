// Stand-in for the game PEAK's own classes that the plug-in patches or reads: plain, so that the plug-in's code
// runs. Not the game's code. The patched methods are kept from inlining, so that Harmony's patches run.
using System.Runtime.CompilerServices;
using UnityEngine;

public class GUIManager : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetHeroTitle(string text)
    {
    }
}

public class MainCamera : MonoBehaviour
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Update()
    {
    }
}

public class Character : MonoBehaviour
{
    public static Character localCharacter;

    public bool inAirport;
}
