/*
 * Leaves placement or delete mode by deactivating the grid, its cancel button, every placement
 * template and script holder across the zone and SCP groups, the delete cursor and the blast-door
 * objects. It then makes the top-bar buttons interactable again after EZbuyScript and
 * EnableDestroy switched them off, hides the delete info panel and clears PauseMenu.GridOn on the
 * object named "gui". EZbuyScript's buy methods only activate objects, so this method is what
 * returns the scene to its normal view; DeleteScript calls it on Escape.
 */
using UnityEngine;
using UnityEngine.UI;

public class CloseGrid : MonoBehaviour
{
    public GameObject grid;
    public GameObject cancleGridButton;
    /// <summary>
    /// The buy and destroy entry methods disable these four buttons, and closeGrid re-enables them.
    /// Any new entry mode that disables another button must also re-enable it here.
    /// </summary>
    public Button ShopBTN;
    public Button SCPbtn;
    public Button PauseBTN;
    public Button DestroyButton;
    public GameObject DeleteInfoPanel;

    /// <summary>
    /// Every field in these groups must be assigned in the inspector. closeGrid calls SetActive on
    /// each one in turn, and a single missing reference throws at that call, leaving the later
    /// objects active and the top buttons disabled.
    /// </summary>
    [Header("Entrance Zone Templates")]
    public GameObject gateTemp;
    public GameObject corridorEhTemp;
    public GameObject corridorEvTemp;
    public GameObject TcorridorEupTemp;
    public GameObject TcorridorErightTemp;
    public GameObject TcorridorEdownTemp;
    public GameObject TcorridorEleftTemp;
    public GameObject PlusCorridorETemp;
    public GameObject Office1ETemp;
    public GameObject Office1EhTemp;
    public GameObject LcorridorETemp;
    public GameObject LcorridorE2Temp;
    public GameObject LcorridorE3Temp;
    public GameObject LcorridorE4Temp;
    public GameObject Office2ETemp;
    public GameObject Office2EhTemp;

    /// <summary>
    /// The buy methods activate a script holder alongside its template; EZbuyScript, for example,
    /// pairs the I-corridor template with IcorridorETempScriptHolder. Deactivating a holder stops
    /// Update on every component it carries.
    /// </summary>
    [Header("Entrance Zone Script Holders")]
    public GameObject TcorridorScriptHolder;
    public GameObject LcorridorETempScriptHolder;
    public GameObject IcorridorETempScriptHolder;
    public GameObject Office1ETempScriptHolder;
    public GameObject Office2ETempScriptHolder;

    [Header("Light Containment Templates")]
    public GameObject EZLCcheckpointTemp;
    public GameObject CorridorLChTemp;
    public GameObject CorridorLCvTemp;
    public GameObject TcorridorLCupTemp;
    public GameObject TcorridorLCrightTemp;
    public GameObject TcorridorLCdownTemp;
    public GameObject TcorridorLCletTemp;
    public GameObject PlusCorridorLCTemp;
    public GameObject LcorridorLC1temp;
    public GameObject LcorridorLC2temp;
    public GameObject LcorridorLC3temp;
    public GameObject LcorridorLC4temp;
    public GameObject OfficeLCupTemp;
    public GameObject OfficeLCrightTemp;
    public GameObject OfficeLCdownTemp;
    public GameObject OfficeLCleftTemp;

    [Header("Light Containment Script Holders")]
    public GameObject IcorridorLCTempScriptHolder;
    public GameObject TcorridorLCTempScriptHolder;
    public GameObject LcorridorLCTempScriptHolder;
    public GameObject OfficeLCTempScriptHolder;

    [Header("Heavy Containment Templates")]
    public GameObject HCLCcheckpointTemp;
    public GameObject CorridorHChTemp;
    public GameObject CorridorHCvTemp;
    public GameObject CorridorHCL1Temp;
    public GameObject CorridorHCL2Temp;
    public GameObject CorridorHCL3Temp;
    public GameObject CorridorHCL4Temp;
    public GameObject CorridorHCplusTemp;
    public GameObject CorridorHCTupTemp;
    public GameObject CorridorHCTleftTemp;
    public GameObject CorridorHCTrightTemp;
    public GameObject CorridorHCTdownTemp;
    public GameObject OfficeHChTemp;
    public GameObject OfficeHCvTemp;

    [Header("Heavy Containment Script Holder")]
    public GameObject IcorridorHCTempScriptHolder;
    public GameObject LcorridorHCTempScriptHolder;
    public GameObject TcorridorHCTempScriptHolder;
    public GameObject OfficeHCTempScriptHolder;

    /// <summary>
    /// Each SCP room comes as four rotated variants, and all four are hidden whichever one is
    /// currently showing.
    /// </summary>
    [Header("SCP Templates")]
    public GameObject SCP173roomTempUp;
    public GameObject SCP173roomTempRight;
    public GameObject SCP173roomTempDown;
    public GameObject SCP173roomTempLeft;
    public GameObject SCP049roomTempUp;
    public GameObject SCP049roomTempRight;
    public GameObject SCP049roomTempDown;
    public GameObject SCP049roomTempLeft;
    public GameObject SCP939roomTempUp;
    public GameObject SCP939roomTempRight;
    public GameObject SCP939roomTempDown;
    public GameObject SCP939roomTempLeft;

    [Header("SCP Script Holders")]
    public GameObject SCP173rotateScriptHolder;
    public GameObject SCP049rotateScriptHolder;
    public GameObject SCP939rotateScriptHolder;

    [Header("Others")]
    public GameObject DestroyTemp;
    /// <summary>
    /// EZbuyScript.BuyBlastDoor shows only a horizontal template plus a rotate holder, but both
    /// orientations are hidden here whichever is active.
    /// </summary>
    public GameObject blastDoorHTemp;
    public GameObject blastDoorVTemp;
    public GameObject blastDoorRotateScriptHolder;


    public void closeGrid()
    {
        grid.SetActive(false);
        cancleGridButton.SetActive(false);

        gateTemp.SetActive(false);
        corridorEhTemp.SetActive(false);
        corridorEvTemp.SetActive(false);
        TcorridorEupTemp.SetActive(false);
        TcorridorErightTemp.SetActive(false);
        TcorridorEdownTemp.SetActive(false);
        TcorridorEleftTemp.SetActive(false);
        PlusCorridorETemp.SetActive(false);
        Office1ETemp.SetActive(false);
        Office1EhTemp.SetActive(false);
        LcorridorETemp.SetActive(false);
        LcorridorE2Temp.SetActive(false);
        LcorridorE3Temp.SetActive(false);
        LcorridorE4Temp.SetActive(false);
        Office2ETemp.SetActive(false);
        Office2EhTemp.SetActive(false);

        TcorridorScriptHolder.SetActive(false);
        LcorridorETempScriptHolder.SetActive(false);
        IcorridorETempScriptHolder.SetActive(false);
        Office1ETempScriptHolder.SetActive(false);
        Office2ETempScriptHolder.SetActive(false);

        EZLCcheckpointTemp.SetActive(false);
        CorridorLChTemp.SetActive(false);
        CorridorLCvTemp.SetActive(false);
        TcorridorLCupTemp.SetActive(false);
        TcorridorLCrightTemp.SetActive(false);
        TcorridorLCdownTemp.SetActive(false);
        TcorridorLCletTemp.SetActive(false);
        PlusCorridorLCTemp.SetActive(false);
        LcorridorLC1temp.SetActive(false);
        LcorridorLC2temp.SetActive(false);
        LcorridorLC3temp.SetActive(false);
        LcorridorLC4temp.SetActive(false);
        OfficeLCupTemp.SetActive(false);
        OfficeLCrightTemp.SetActive(false);
        OfficeLCdownTemp.SetActive(false);
        OfficeLCleftTemp.SetActive(false);

        IcorridorLCTempScriptHolder.SetActive(false);
        TcorridorLCTempScriptHolder.SetActive(false);
        LcorridorLCTempScriptHolder.SetActive(false);
        OfficeLCTempScriptHolder.SetActive(false);

        HCLCcheckpointTemp.SetActive(false);
        CorridorHChTemp.SetActive(false);
        CorridorHCvTemp.SetActive(false);
        CorridorHCL1Temp.SetActive(false);
        CorridorHCL2Temp.SetActive(false);
        CorridorHCL3Temp.SetActive(false);
        CorridorHCL4Temp.SetActive(false);
        CorridorHCplusTemp.SetActive(false);
        CorridorHCTupTemp.SetActive(false);
        CorridorHCTleftTemp.SetActive(false);
        CorridorHCTdownTemp.SetActive(false);
        CorridorHCTrightTemp.SetActive(false);
        OfficeHChTemp.SetActive(false);
        OfficeHCvTemp.SetActive(false);

        IcorridorHCTempScriptHolder.SetActive(false);
        LcorridorHCTempScriptHolder.SetActive(false);
        TcorridorHCTempScriptHolder.SetActive(false);
        OfficeHCTempScriptHolder.SetActive(false);

        SCP173roomTempUp.SetActive(false);
        SCP173roomTempRight.SetActive(false);
        SCP173roomTempDown.SetActive(false);
        SCP173roomTempLeft.SetActive(false);
        SCP049roomTempUp.SetActive(false);
        SCP049roomTempRight.SetActive(false);
        SCP049roomTempDown.SetActive(false);
        SCP049roomTempLeft.SetActive(false);
        SCP939roomTempUp.SetActive(false);
        SCP939roomTempRight.SetActive(false);
        SCP939roomTempDown.SetActive(false);
        SCP939roomTempLeft.SetActive(false);

        SCP173rotateScriptHolder.SetActive(false);
        SCP049rotateScriptHolder.SetActive(false);
        SCP939rotateScriptHolder.SetActive(false);

        // Hiding DestroyTemp ends delete mode; the cursor comes back only when EnableDestroyMode
        // runs again.
        DestroyTemp.SetActive(false);
        blastDoorHTemp.SetActive(false);
        blastDoorVTemp.SetActive(false);
        blastDoorRotateScriptHolder.SetActive(false);

        // These lines run only after every SetActive call above has succeeded.
        ShopBTN.interactable = true;
        SCPbtn.interactable = true;
        PauseBTN.interactable = true;
        DestroyButton.interactable = true;
        // The panel that EnableDestroyMode shows is hidden even when closing from placement mode.
        DeleteInfoPanel.SetActive(false);
        // GameObject.Find searches active objects by name on every call. If "gui" is inactive or
        // renamed, it returns null and this line throws.
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = false;
    }
}
