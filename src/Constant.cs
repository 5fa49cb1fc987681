/*
 * Static helpers over PlayerPrefs. Sound and music count as on while their stored flag is 0 or
 * absent, and a level counter is set to 1 when it is missing.
 */
using UnityEngine;

public class Constant : MonoBehaviour
{
   
    public static bool IsSoundOn()
    {
        if (PlayerPrefs.GetInt("IsSoundOn", 0) == 0)
            return true;

        return false;
    }

    public static bool IsMusicOn()
    {
        if (PlayerPrefs.GetInt("IsMusicOn", 0) == 0)
            return true;

        return false;
    }

    private static void Initialize()
    {
        if (!PlayerPrefs.HasKey("TotalLevelsUnlock"))
            PlayerPrefs.SetInt("TotalLevelsUnlock", 1);
    }
}
