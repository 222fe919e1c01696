/*
 * Uses the R key to cycle four directional templates, keeping one active at a time.
 * currentRotation counts presses, and the values 0 to 3 show Up, Right, Down and Left. The wrap
 * back to 0 happens at the end of the frame in which the count reaches 4.
 */
using UnityEngine;

public class FourRotateScript : MonoBehaviour
{
    int currentRotation;

    public GameObject UpTemp;
    public GameObject RightTemp;
    public GameObject DownTemp;
    public GameObject LeftTemp;

    void Start()
    {
        currentRotation = 0;
    }

    void Update()
    {


        if (Input.GetKeyDown(KeyCode.R))
        {
            currentRotation++;
        }

        if (currentRotation == 0)
        {
            LeftTemp.SetActive(false);
            UpTemp.SetActive(true);
            RightTemp.SetActive(false);
            DownTemp.SetActive(false);
        }

        if (currentRotation == 1)
        {
            UpTemp.SetActive(false);
            RightTemp.SetActive(true);
            LeftTemp.SetActive(false);
            DownTemp.SetActive(false);
        }

        if (currentRotation == 2)
        {
            RightTemp.SetActive(false);
            DownTemp.SetActive(true);
            LeftTemp.SetActive(false);
            UpTemp.SetActive(false);
        }

        if (currentRotation == 3)
        {
            DownTemp.SetActive(false);
            LeftTemp.SetActive(true);
            UpTemp.SetActive(false);
            RightTemp.SetActive(false);
        }

        // On the fourth press none of the blocks above match, so Left stays active for that frame,
        // and Up appears on the next frame after the reset.
        if (currentRotation == 4)
        {
            currentRotation = 0;
        }
    }
}
