using UnityEngine;
using TMPro;
using UnityEngine.UI;

/// <summary>
/// Same free-cell placement, but without unlocks or shop buttons.
/// </summary>
public class TemplateScript : MonoBehaviour
{
    [SerializeField]
    private GameObject finalObject; //value replace korsi publice
    [SerializeField]
    private int cost; //value replace korsi publice
    public bool cancleWhenBought;
    public GameObject topPanel; //value replace korsi publice
    public GameObject closeGridObject;
    private Vector2 mousePos;

    private int moneyInt2;
    public bool DisableBTNwhenBought;
    public Button theButton;

    [SerializeField]
    private LayerMask allTilesLayer;
    [SerializeField]
    private bool DontCancleAfterBought;

    // Update is called once per frame
    void Update()
    {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition); //koi click korlam sekhan hote mouse er position mousePos var ee die dilam
        // Rounds to whole-unit cells, e.g. a mouse at (-1.7, 0.2) places at (-2, 0).
        transform.position = new Vector2(Mathf.Round(mousePos.x), Mathf.Round(mousePos.y));

        moneyInt2 = topPanel.GetComponent<MainTopPanelScript>().moneyInt;  //eita kintu dorkar 2 baar declare korte hocce ba
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = true;
        
        // X and Y hold the raw, unrounded mouse position and are refreshed every frame.
        X = mousePos.x;
        Y = mousePos.y;


        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D Found = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, allTilesLayer);
            Collider2D return_allTiles = Found.collider;

            // Placement needs an empty cell between x -20 and 19 and y -9 and 10, and enough
            // money.
            if (-20.5f < mousePos.x && mousePos.x < 19.5f && -9.5f < mousePos.y && mousePos.y < 10.5f && return_allTiles == null && moneyInt2 >= cost) //EZmap er boron ta condition er modhe dibo. extera maps er boron hobe nah
            {
                Instantiate(finalObject, transform.position, Quaternion.identity);
                topPanel.GetComponent<MainTopPanelScript>().moneyInt -= cost;

                if (DisableBTNwhenBought)
                {
                    theButton.interactable = false;
                }

                if (cancleWhenBought)
                {
                    // Without cancleWhenBought the preview stays open, so further clicks keep
                    // buying.
                    close();
                }
            }
        }



        // Escape cancels only when DontCancleAfterBought is false.
        if (Input.GetKeyDown(KeyCode.Escape) && DontCancleAfterBought == false)
        {
            close();
        }
    }

    public float X;
    public float Y;
    void close()
    {
        closeGridObject.GetComponent<CloseGrid>().closeGrid();
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = false;
    }
}
