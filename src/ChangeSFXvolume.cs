/*
 * Every frame, copies the sibling VolumePercentageChangeScript's percentage into the AudioSource
 * volume on SoundFXholder.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChangeSFXvolume : MonoBehaviour
{
    public GameObject SoundFXholder;

    void Update()
    {
        SoundFXholder.GetComponent<AudioSource>().volume = gameObject.GetComponent<VolumePercentageChangeScript>().percentage;
    }
}
