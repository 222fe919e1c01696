/*
 * Runs delete mode. Each frame it snaps its own position to the whole-unit cell under the mouse
 * and sets PauseMenu.GridOn. On a left click inside the build area, it raycasts the tile layer at
 * the cursor, and the hit's tag picks the outcome: free removal, a 1000-money removal, or a
 * removal that lowers SallaryScript's total or StatScript's danger level. Each removal spawns
 * ExplosionObject at the snapped cell, and Escape hands off to CloseGrid.
 */
using UnityEngine;

public class DeleteScript : MonoBehaviour
{
    /// <summary>
    /// Unity's default tag string for objects given no tag.
    /// </summary>
    const string untagged = "Untagged";

    public GameObject closeGridObject;

    Vector2 mousePos;

    [SerializeField]
    GameObject ExplosionObject;

    [SerializeField]
    private LayerMask allTilesLayer;

    int money;

    public GameObject topPanel;
    public GameObject SallaryParent;
    public GameObject EZofficeTemp;
    public GameObject LCofficeTemp;
    public GameObject StatsScriptHolder;

    public float blastDoorRemovalDLincreaseBy;

    [SerializeField]
    private float timerUntillDespawn;
    bool explosionSpawned;

    private void Update()
    {
        mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Only the transform is rounded; mousePos stays exact. With the cursor at (3.4, -2.6), the
        // object sits at (3, -3) while the raycast tests (3.4, -2.6).
        transform.position = new Vector2(Mathf.Round(mousePos.x),Mathf.Round(mousePos.y));
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = true;

        if (Input.GetMouseButtonDown(0))
        {
            // A zero direction makes the 2D raycast report only a collider overlapping the start
            // point, so the hit is the tile under the cursor on allTilesLayer.
            RaycastHit2D clickCollider = Physics2D.Raycast(mousePos, Vector2.zero, Mathf.Infinity, allTilesLayer.value);

            // Money is read once per click, and the boulder branch writes back this snapshot minus
            // 1000.
            money = topPanel.GetComponent<MainTopPanelScript>().moneyInt;

            // Open bounds of the build area: x must lie in (-20.5, 19.5) and y in (-9.5, 10.5), so
            // a click at x = 19.6 is ignored entirely.
            if (-20.5f < mousePos.x && mousePos.x < 19.5f && -9.5f < mousePos.y && mousePos.y < 10.5f)
            {
                // An empty cell has nothing to delete. Plain and untagged corridors are removed for
                // free.
                if (clickCollider.collider == null)
                {
                    Debug.Log("Nothing to delete...");
                }

                else if (clickCollider.collider.tag == untagged || clickCollider.collider.tag == "EZcorridorV"  || clickCollider.collider.tag == "HCcorridorV" || clickCollider.collider.tag == "LCcorridorV" || clickCollider.collider.tag == "EZcorridorH" || clickCollider.collider.tag == "HCcorridorH" || clickCollider.collider.tag == "LCcorridorH")
                {
                    Destroy(clickCollider.collider.gameObject);

                    GameObject destroyTemp;

                    destroyTemp = Instantiate(ExplosionObject, this.transform.position, Quaternion.identity);

                    if (destroyTemp.tag == "explosion")
                    {
                        // The explosion is removed after 0.667 seconds only if the prefab carries
                        // the "explosion" tag.
                        Destroy(destroyTemp, 0.667f);
                    }

                    Debug.Log("Deleted");
                }

                else if (clickCollider.collider.tag == "boulder")
                {
                    // With exactly 1000 money the boulder is removed and the balance drops to 0;
                    // with 999 nothing changes.
                    if (money >= 1000)
                    {
                        Destroy(clickCollider.collider.gameObject);

                        GameObject destroyTemp;

                        destroyTemp = Instantiate(ExplosionObject, this.transform.position, Quaternion.identity);

                        if (destroyTemp.tag == "explosion")
                        {
                            Destroy(destroyTemp, 0.667f);
                        }

                        topPanel.GetComponent<MainTopPanelScript>().moneyInt = money - 1000;
                    }

                    else
                    {
                        Debug.Log("Not enough money.");
                    }
                }

                else if (clickCollider.collider.tag == "EZofficeTag")
                {
                    Destroy(clickCollider.collider.gameObject);

                    GameObject destroyTemp;

                    destroyTemp = Instantiate(ExplosionObject, this.transform.position, Quaternion.identity);

                    if (destroyTemp.tag == "explosion")
                    {
                        Destroy(destroyTemp, 0.667f);
                    }

                    // The amount taken off comes from the office template's SallaryNum, not from
                    // the object that was removed.
                    SallaryParent.GetComponent<SallaryScript>().SallaryInt = SallaryParent.GetComponent<SallaryScript>().SallaryInt - EZofficeTemp.GetComponent<TemplateScriptEoffice>().SallaryNum;
                }

                else if (clickCollider.collider.tag == "LCofficeTag")
                {
                    Destroy(clickCollider.collider.gameObject);

                    GameObject destroyTemp;

                    destroyTemp = Instantiate(ExplosionObject, this.transform.position, Quaternion.identity);

                    if (destroyTemp.tag == "explosion")
                    {
                        Destroy(destroyTemp, 0.667f);
                    }

                    SallaryParent.GetComponent<SallaryScript>().SallaryInt = SallaryParent.GetComponent<SallaryScript>().SallaryInt - LCofficeTemp.GetComponent<TemplateScriptEoffice>().SallaryNum;
                }

                else if (clickCollider.collider.tag == "blastDoor")
                {
                    Destroy(clickCollider.collider.gameObject);

                    GameObject destroyTemp;

                    destroyTemp = Instantiate(ExplosionObject, this.transform.position, Quaternion.identity);

                    if (destroyTemp.tag == "explosion")
                    {
                        Destroy(destroyTemp, 0.667f);
                    }

                    // A positive blastDoorRemovalDLincreaseBy lowers dangerLevel by that amount on
                    // each removal.
                    StatsScriptHolder.GetComponent<StatScript>().dangerLevel = StatsScriptHolder.GetComponent<StatScript>().dangerLevel - blastDoorRemovalDLincreaseBy;
                }

                else
                {
                    Debug.Log("Nothing to delete...");
                }
            }
        }

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            close();
        }
    }

    void close ()
    {
        // CloseGrid deactivates the delete cursor and re-enables the top-bar buttons.
        closeGridObject.GetComponent<CloseGrid>().closeGrid();
        GameObject.Find("gui").GetComponent<PauseMenu>().GridOn = false;
    }
}
