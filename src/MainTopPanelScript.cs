using UnityEngine;

/// <summary>
/// Holds the player's money; the shop, the templates and delete mode read and change it.
/// </summary>
public class MainTopPanelScript : MonoBehaviour
{
    public int moneyInt;
}
