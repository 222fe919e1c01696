/*
 * Holds the entrance-zone shop handlers. Each Buy method activates a placement template, usually
 * with its script holder, shows the grid, hides the shop panel, records a building code in
 * EZbuilding and disables the top-bar buttons. CloseGrid.closeGrid undoes all of this. BuyGate is
 * the only one that checks the balance first.
 */
using UnityEngine;
using UnityEngine.UI;

public class EZbuyScript : MonoBehaviour
{
    public GameObject topPanel;
    public GameObject grid;
    public GameObject cancleGrid;
    public GameObject shopPanel;
    /// <summary>
    /// Building code written by the Buy methods: 1 gate, 2 corridor, 3 T-corridor, 4 plus or L
    /// corridor, 5 and 6 the two offices. BuyBlastDoor leaves the previous value in place.
    /// </summary>
    public int EZbuilding;

    [Header("Templates")]
    public GameObject gateTemp;
    public GameObject corridorEtemp;
    public GameObject TcorridorEtemp;
    public GameObject PlusCorridorETemp;
    public GameObject LcorridorETemp;
    public GameObject Office1ETemp;
    public GameObject Office2ETemp;
    public GameObject BlastDoorHTemp;
    public GameObject BlastDoorVTemp;

    public GameObject TcorridorScriptHolder;
    public GameObject LcorridorETempScriptHolder;
    public GameObject IcorridorETempScriptHolder;
    public GameObject Office1ETempScriptHolder;
    public GameObject Office2ETempScriptHolder;
    public GameObject BlastDoorTempScriptHolder;

    public Button ShopBTN;
    public Button SCPbtn;
    public Button PauseBTN;
    public Button DestroyButton;

    [Header("Shop Buttons")]
    public Button HCbtn;
    public Button LCbtn;

    public Button EZbtn1;
    public Button EZbtn2;
    public Button EZbtn3;
    public Button EZbtn4;
    public Button EZbtn5;
    public Button EZbtn6;

    /// <summary>
    /// Makes all six zone buttons and the HC and LC tabs interactable again.
    /// </summary>
    public void enableBTNsInShop()
    {
        EZbtn6.interactable = true;
        EZbtn5.interactable = true;
        EZbtn4.interactable = true;
        EZbtn3.interactable = true;
        EZbtn2.interactable = true;
        EZbtn1.interactable = true;

        HCbtn.interactable = true;
        LCbtn.interactable = true;
    }

    public void BuyGate()
    {
        // A balance of exactly 100 passes; only balances below 100 are refused.
        if (topPanel.GetComponent<MainTopPanelScript>().moneyInt < 100)
        {
            Debug.Log("Not enough Money");
        }
        else
        {

            gateTemp.SetActive(true);
            grid.SetActive(true);
            shopPanel.SetActive(false);

            EZbuilding = 1;

            Debug.Log("Payment Succesfull");
            disableTopBtns();
        }
    }

    public void BuyCorridor()
    {
        // Both the holder and the template are activated, so CloseGrid has to deactivate both or
        // the holder's scripts keep running after placement.
        IcorridorETempScriptHolder.SetActive(true);

        corridorEtemp.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        EZbuilding = 2;

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    public void BuyTCorridor()
    {
        TcorridorEtemp.SetActive(true);
        TcorridorScriptHolder.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        EZbuilding = 3;

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    public void BuyPlusCorridor()
    {
        PlusCorridorETemp.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        EZbuilding = 4;

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    public void BuyLCorridor()
    {
        LcorridorETemp.SetActive(true);
        LcorridorETempScriptHolder.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        EZbuilding = 4;

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    public void BuyOffice1()
    {
        Office1ETempScriptHolder.SetActive(true);
        Office1ETemp.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        EZbuilding = 5;

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    public void BuyOffice2()
    {
        Office2ETempScriptHolder.SetActive(true);
        Office2ETemp.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        EZbuilding = 6;

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    public void BuyBlastDoor()
    {
        BlastDoorTempScriptHolder.SetActive(true);
        // Only the horizontal blast-door template is activated here, together with its script
        // holder.
        BlastDoorHTemp.SetActive(true);
        grid.SetActive(true);
        shopPanel.SetActive(false);

        Debug.Log("Payment Succesfull");
        disableTopBtns();
    }

    /// <summary>
    /// These buttons stay disabled for the whole placement, until CloseGrid.closeGrid re-enables
    /// them.
    /// </summary>
    public void disableTopBtns()
    {
        ShopBTN.interactable = false;
        SCPbtn.interactable = false;
        PauseBTN.interactable = false;
        DestroyButton.interactable = false;
    }
}
