using UnityEngine;
using TMPro;

/// <summary>
/// Free-cell placement that also raises payroll. It changes no buttons and no danger.
/// </summary>
public class TemplateScriptEoffice : MonoBehaviour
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

            // Needs an empty cell between x -20 and 19 and y -9 and 10, and enough money.
            if (-20.5f < mousePos.x && mousePos.x < 19.5f && -9.5f < mousePos.y && mousePos.y < 10.5f && return_allTiles == null && moneyInt2 >= cost) //EZmap er boron ta condition er modhe dibo. extera maps er boron hobe nah
            {
                Instantiate(finalObject, transform.position, Quaternion.identity);
                topPanel.GetComponent<MainTopPanelScript>().moneyInt -= cost;

                // Payroll grows with every purchase, so three offices with SallaryNum 50 add 150.
                SallaryParent.GetComponent<SallaryScript>().SallaryInt += SallaryNum;

                if (cancleWhenBought)
                {
                    close();
                }

            }
        }

        // Escape always cancels; there is no option to keep the grid open.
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
