/*
 * Plays the assigned clip through a sibling AudioSource each time the sibling Button is clicked;
 * the click listener is registered once in Start.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ButtonSound :MonoBehaviour
{
    public AudioClip sound;

    private Button button
    {
        get { return GetComponent<Button>(); }
    }

    private AudioSource source
    {
        get { return GetComponent<AudioSource>(); }
    }

    private void Start()
    {
        button.onClick.AddListener(() =>
        {
            PlaySound();
        });
    }

    public void PlaySound()
    {
        // With no AudioSource on this object, clicks stay silent instead of throwing.
        if (source != null)
        {
            source.PlayOneShot(sound);
        }
    }
}
