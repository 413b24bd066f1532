using UnityEngine;

/// <summary>
/// The roof zombie spawners' interval between spawns, which UI sets.
/// </summary>
public class SpawnerRoof : MonoBehaviour
{
    public static float timeSpawn;
}
