/*
 * Turns the referenced CameraController on or off, which starts or stops its per-frame panning and
 * zoom handling.
 */
using UnityEngine;
using UnityEngine.UI;

public class Enable_DisableCamMovement : MonoBehaviour
{
    public CameraController CamObj;

    public void EnableCamMovement()
    {
        this.CamObj.enabled = true;
    }

    public void DisableCamMovement()
    {
        this.CamObj.enabled = false;
    }
}
