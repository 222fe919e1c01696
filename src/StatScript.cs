using UnityEngine;

/// <summary>
/// Danger level of the facility; rooms and blast doors lower it.
/// </summary>
public class StatScript : MonoBehaviour
{
    public float dangerLevel;
}
