using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shop entries for heavy containment, locked until the second checkpoint is placed.
/// </summary>
public class HCbuyScript : MonoBehaviour
{
    public Button[] HCbtns;

    /// <summary>
    /// Unlocks every heavy containment shop button.
    /// </summary>
    public void enableHCbtns()
    {
        foreach (Button btn in HCbtns)
        {
            btn.interactable = true;
        }
    }
}
