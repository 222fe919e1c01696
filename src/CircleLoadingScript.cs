/*
 * Drains currentAmount at speed units per second and shows it as an Image fill, then hides the
 * loading bar once it reaches zero.
 */
using UnityEngine;

public class CircleLoadingScript : MonoBehaviour
{
    public GameObject radialLoadingBar;

    public Transform LoadingBar;
    public float currentAmount;
    [SerializeField]
    private float speed;

    void Update()
    {
        if (currentAmount > 0)
        {
            currentAmount -= speed * Time.deltaTime;
        }
        else
        {
            radialLoadingBar.SetActive(false);
        }


        // fillAmount expects 0 to 1, so currentAmount is on a 0 to 100 scale: a value of 50 shows
        // half full.
        LoadingBar.GetComponent<UnityEngine.UI.Image>().fillAmount = currentAmount / 100;

    }
}
