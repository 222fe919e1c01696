using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Free-cell placement that disables the shop button, adds payroll and lowers danger.
/// </summary>
public class TemplateScriptSCPs : MonoBehaviour
{
    [SerializeField]
    private GameObject finalObject; //value replace korsi publice
    [SerializeField]
    private int cost; //value replace korsi publice
    public bool cancleWhenBought;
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
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition); //koi click korlam sekhan hote mouse er position mousePos var ee die dilam
        transform.position = new Vector2(Mathf.Round(mousePos.x), Mathf.Round(mousePos.y));

        moneyInt2 = topPanel.GetComponent<MainTopPanelScript>().moneyInt;  //eita kintu dorkar 2 baar declare korte hocce ba
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = true;

        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D Found = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, allTilesLayer);
            Collider2D return_allTiles = Found.collider;

            if (-20.5f < mousePos.x && mousePos.x < 19.5f && -9.5f < mousePos.y && mousePos.y < 10.5f && return_allTiles == null && moneyInt2 >= cost) //EZmap er boron ta condition er modhe dibo. extera maps er boron hobe nah
            {
                Instantiate(finalObject, transform.position, Quaternion.identity);
                // The button is disabled on every purchase, with no flag to skip it.
                theButton.interactable = false;
                topPanel.GetComponent<MainTopPanelScript>().moneyInt -= cost;

                    SallaryParent.GetComponent<SallaryScript>().SallaryInt += SallaryNum;

                    // increaseDangerBy is subtracted, so a positive value lowers danger.
                    StatsScriptHolder.GetComponent<StatScript>().dangerLevel -= increaseDangerBy;

                if (cancleWhenBought)
                {
                    close();
                }

            }
        }

        // Escape always cancels here.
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
