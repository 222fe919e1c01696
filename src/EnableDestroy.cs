/*
 * Enters delete mode. It shows the DestroyTemp cursor and the delete info panel, closes the shop
 * and SCP panels and disables the top-bar buttons. CloseGrid.closeGrid later hides the cursor and
 * panel and re-enables the buttons.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnableDestroy : MonoBehaviour
{
    public GameObject DestroyTemp;
    public GameObject shopPanel;
    public GameObject scpPanel;
    public GameObject DeleteInfoPanel;

    public Button ShopBTN;
    public Button SCPbtn;
    public Button PauseBTN;
    public Button DestroyButton;

    public void EnableDestroyMode()
    {
        DestroyTemp.SetActive(true);
        disableTopBtns();
        shopPanel.SetActive(false);
        scpPanel.SetActive(false);
        DeleteInfoPanel.SetActive(true);
    }

    public void disableTopBtns()
    {
        ShopBTN.interactable = false;
        SCPbtn.interactable = false;
        PauseBTN.interactable = false;
        DestroyButton.interactable = false;
    }
}
