/*
 * Button handlers for a follow panel. One hides the panel, and each of the other three opens a
 * fixed external page in the default browser through Application.OpenURL.
 */
using UnityEngine;

public class FollowPanelScript : MonoBehaviour
{

   public GameObject FollowPanel;

    public void CoseFollowPanel()
    {
        FollowPanel.SetActive(false);
    }

    public void OpenYoutube()
    {
        Application.OpenURL("https://www.youtube.com/channel/EXAMPLE_CHANNEL_ID");
    }

    public void OpenPatreon()
    {
        Application.OpenURL("https://www.patreon.com/");
    }

    public void OpenDiscord()
    {
        Application.OpenURL("https://discordapp.com/invite/EXAMPLE_INVITE");
    }
}
