using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Door placement that needs a corridor tile under the mouse, the reverse of the free-cell scripts.
/// It has no map bounds check.
/// </summary>
public class TemplateScriptBlastDoorH : MonoBehaviour
{
    [SerializeField]
    private GameObject finalObject; //value replace korsi publice
    [SerializeField]
    private int cost; //value replace korsi publice
    public bool cancleWhenBought;
    public bool Horizontal;
    public GameObject topPanel; //value replace korsi publice
    public GameObject closeGridObject;
    private Vector2 mousePos;
    public GameObject SallaryParent;
    public int SallaryNum;

    public GameObject StatsScriptHolder;
    public int increaseDangerBy;

    public Button theButton;
    private int moneyInt2;

    [SerializeField]
    private LayerMask allTilesLayer;

    // Update is called once per frame
    void Update()
    {
        // Above 76 danger the grid is closed every frame, so no door can be placed at that level.
        if(StatsScriptHolder.GetComponent<StatScript>().dangerLevel > 76f)
        {
            close();
            return;
        }

        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition); //koi click korlam sekhan hote mouse er position mousePos var ee die dilam
        transform.position = new Vector2(Mathf.Round(mousePos.x), Mathf.Round(mousePos.y));

        moneyInt2 = topPanel.GetComponent<MainTopPanelScript>().moneyInt;  //eita kintu dorkar 2 baar declare korte hocce ba
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = true;

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D Found = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, allTilesLayer);
            Collider2D return_allTiles = Found.collider;

            if(Horizontal == true)
                {
                // Horizontal selects the H corridor tags; otherwise the V tags are used. A null
                // collider means bare ground and is rejected.
                if (return_allTiles != null && (return_allTiles.tag == "EZcorridorH" || return_allTiles.tag == "HCcorridorH" || return_allTiles.tag == "LCcorridorH"))
                {
                    if (moneyInt2 >= cost) //EZmap er boron ta condition er modhe dibo. extera maps er boron hobe nah
                    {
                        Instantiate(finalObject, transform.position, Quaternion.identity);
                        topPanel.GetComponent<MainTopPanelScript>().moneyInt -= cost;

                        // Each door adds SallaryNum to payroll. increaseDangerBy is subtracted, so
                        // a positive value lowers danger; for example 10 takes 80 down to 70.
                        SallaryParent.GetComponent<SallaryScript>().SallaryInt += SallaryNum;

                        StatsScriptHolder.GetComponent<StatScript>().dangerLevel -= increaseDangerBy;

                        if (cancleWhenBought)
                        {
                            close();
                        }

                    }
                }
                
                }

            else if (Horizontal == false)
            {
                if (return_allTiles != null && (return_allTiles.tag == "EZcorridorV" || return_allTiles.tag == "HCcorridorV" || return_allTiles.tag == "LCcorridorV"))
                {
                    if (moneyInt2 >= cost) //EZmap er boron ta condition er modhe dibo. extera maps er boron hobe nah
                    {
                        Instantiate(finalObject, transform.position, Quaternion.identity);
                        topPanel.GetComponent<MainTopPanelScript>().moneyInt -= cost;

                        SallaryParent.GetComponent<SallaryScript>().SallaryInt += SallaryNum;

                        StatsScriptHolder.GetComponent<StatScript>().dangerLevel -= increaseDangerBy;

                        if (cancleWhenBought)
                        {
                            close();
                        }

                    }
                }

            }


        }

        // Escape always cancels here, because this script has no DontCancleAfterBought option.
        if (Input.GetKeyDown(KeyCode.Escape))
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
