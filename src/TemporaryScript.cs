/*
 * Refills the radial progress bar to 100 and makes it visible again.
 */
using UnityEngine;

public class TemporaryScript : MonoBehaviour
{
    public GameObject radialProgressBar;

    public void ResetLoadingCircle()
    {
        radialProgressBar.GetComponent<CircleLoadingScript>().currentAmount = 100f;
        radialProgressBar.SetActive(true);
    }

}
