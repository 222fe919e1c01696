using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlocks the containment-room buttons of one zone when that zone's gate or checkpoint is placed.
/// </summary>
public class UnlockSCPsScript : MonoBehaviour
{
    public Button[] EZscpBTNs;
    public Button[] LCscpBTNs;
    public Button[] HCscpBTNs;

    public void UnlockSCPsEZ()
    {
        foreach (Button btn in EZscpBTNs)
        {
            btn.interactable = true;
        }
    }

    public void UnlockSCPsLC()
    {
        foreach (Button btn in LCscpBTNs)
        {
            btn.interactable = true;
        }
    }

    public void UnlockSCPsHC()
    {
        foreach (Button btn in HCscpBTNs)
        {
            btn.interactable = true;
        }
    }
}
