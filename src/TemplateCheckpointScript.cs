using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

/// <summary>
/// Placement preview that follows the mouse every frame. A left click buys finalObject if the
/// snapped cell is inside the map, has no tile and can be paid for. The click can then unlock a
/// catalogue section and re-enable shop buttons.
/// </summary>
public class TemplateCheckpointScript : MonoBehaviour
{
    public GameObject EZbuyScriptObj; //ekhane shop ta access korar jonno EZbuyScriptObj nam diye ekta gameobject create kore rakcee
    public GameObject LCbuyScriptObj;
    public GameObject HCbuyScriptObj;
    [SerializeField]
    private GameObject finalObject; //value replace korsi publice
    [SerializeField]
    private int cost; //value replace korsi publice
    [SerializeField]
    private int UnlockSCPsCatagory; //value replace korsi publice
    public GameObject SCPsShopBody;
    public bool cancleWhenBought;
    public GameObject topPanel; //value replace korsi publice
    public GameObject closeGridObject;
    private Vector2 mousePos;

    private int moneyInt2;
    public bool DisableBTNwhenBought;
    public Button theButton;

    public bool IsGate;
    public bool IsLCcheckpoint1;
    public bool IsLCcheckpoint2;

    [SerializeField]
    private LayerMask allTilesLayer;
    [SerializeField]
    private bool DontCancleAfterBought;

    // Update is called once per frame
    void Update()
    {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition); //koi click korlam sekhan hote mouse er position mousePos var ee die dilam
        // Rounding snaps the preview to whole-unit cells, so a mouse at (3.6, -2.4) places at (4,
        // -2).
        transform.position = new Vector2(Mathf.Round(mousePos.x), Mathf.Round(mousePos.y));

        moneyInt2 = topPanel.GetComponent<MainTopPanelScript>().moneyInt;  //eita kintu dorkar 2 baar declare korte hocce ba
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = true;

        if(Input.GetMouseButtonDown(0))
        {
            // A zero direction makes this a point test at the raw mouse position, not at the
            // snapped cell. Any collider on allTilesLayer there blocks placement.
            RaycastHit2D Found = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, allTilesLayer);
            Collider2D return_allTiles = Found.collider;

            // The strict half-unit edges keep the snapped cells between x -20 and 19 and y -9 and
            // 10.
            if (-20.5f < mousePos.x && mousePos.x < 19.5f && -9.5f < mousePos.y && mousePos.y < 10.5f && return_allTiles == null && moneyInt2 >= cost) //EZmap er boron ta condition er modhe dibo. extera maps er boron hobe nah
            {
                    Instantiate(finalObject, transform.position, Quaternion.identity);
                    // The money check used moneyInt2, which was read before this deduction in the
                    // same frame.
                    topPanel.GetComponent<MainTopPanelScript>().moneyInt -= cost;

                    // Only the values 1, 2 and 3 unlock a section. Any other value unlocks
                    // nothing.
                    if (UnlockSCPsCatagory == 1)
                    {
                        SCPsShopBody.GetComponent<UnlockSCPsScript>().UnlockSCPsEZ();
                    }
                    else if (UnlockSCPsCatagory == 2)
                    {
                        SCPsShopBody.GetComponent<UnlockSCPsScript>().UnlockSCPsLC();
                    }
                    else if (UnlockSCPsCatagory == 3)
                    {
                        SCPsShopBody.GetComponent<UnlockSCPsScript>().UnlockSCPsHC();
                    }

                    if (DisableBTNwhenBought)
                {
                        theButton.interactable = false;
                }

                if (cancleWhenBought)
                    {
                        // close() does not end this frame, so the gate and checkpoint calls below
                        // still run after it.
                        close();
                    }

                if(IsGate)
                {
                    EZbuyScriptObj.GetComponent<EZbuyScript>().enableBTNsInShop();
                }
                if (IsLCcheckpoint1)
                {
                    LCbuyScriptObj.GetComponent<LCbuyScript>().enableLCbtns();
                }
                if (IsLCcheckpoint2)
                {
                    HCbuyScriptObj.GetComponent<HCbuyScript>().enableHCbtns();
                }
            }
        }



            // Escape is checked every frame, whether or not there was a click. Setting
            // DontCancleAfterBought turns Escape off completely.
            if (Input.GetKeyDown(KeyCode.Escape) && DontCancleAfterBought == false)
            {
                close();
            }
        }

    void close()
        {
            closeGridObject.GetComponent<CloseGrid>().closeGrid();
            GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = false;
        }
    }
