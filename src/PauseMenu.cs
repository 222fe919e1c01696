using UnityEngine;

/// <summary>
/// Sits on the object named "gui". GridOn is true while a template or the delete cursor is open.
/// </summary>
public class PauseMenu : MonoBehaviour
{
    public bool GridOn;
}
