using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop entries for light containment, locked until the first checkpoint is placed.
/// </summary>
public class LCbuyScript : MonoBehaviour
{
    public Button[] LCbtns;

    /// <summary>
    /// Unlocks every light containment shop button.
    /// </summary>
    public void enableLCbtns()
    {
        foreach (Button btn in LCbtns)
        {
            btn.interactable = true;
        }
    }
}
