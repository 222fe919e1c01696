/*
 * Each call flips toggleDevMoney, then shows devMoneyPanel when the flag is true and hides it
 * otherwise.
 */
using UnityEngine;

public class DevMoneyEnableing : MonoBehaviour
{
    public GameObject devMoneyPanel;

    public bool toggleDevMoney = false;

    public void EnableDisableDevMoney()
    {
        toggleDevMoney = !toggleDevMoney;

        if (toggleDevMoney == true)
        {
            devMoneyPanel.SetActive(true);
        }

        else
        {
            devMoneyPanel.SetActive(false);
        }
    }

    void Update()
    {

    }
}
