/*
 * Each frame, reads the slider value, scales it by the multiplier into a percentage, and shows it
 * as whole-number text with a percent sign.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class VolumePercentageChangeScript : MonoBehaviour
{
    public Slider volumeSlider;
    public string fullText;
    public float percentage;
    public float percentage2;
    public Text percentageText;
    public float multiplier = 1f;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        percentage = volumeSlider.value;
        percentage2 = 100 * percentage * multiplier;

        if (percentage2 >= 1)
        {
            // The "#" format rounds to a whole number, so slider 0.456 with multiplier 1 gives
            // 45.6 and shows "46%".
            fullText = percentage2.ToString("#");
            percentageText.text = fullText + "%";
        }
        else if (percentage2 < 1)
        {
            // Values below 1 would round toward zero, so "0%" is written directly.
            percentageText.text = "0%";
        }

    }
}
