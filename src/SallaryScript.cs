using UnityEngine;

/// <summary>
/// Total payroll; offices, rooms and blast doors add their salary to it.
/// </summary>
public class SallaryScript : MonoBehaviour
{
    public int SallaryInt;
}
