using UnityEngine;

/// <summary>
/// The match's score, kills and seconds played, shared by the level's scripts.
/// </summary>
public class Score : MonoBehaviour
{
    public static int currScore;
    public static int currKills;
    public static float currSec;
}
