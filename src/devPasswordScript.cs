/*
 * Compares the input field's text with the inspector-set password by exact, case-sensitive string
 * equality. A match swaps the login panel for the dev panel; a mismatch overwrites the field's
 * text.
 */
using UnityEngine;
using UnityEngine.UI;

public class devPasswordScript : MonoBehaviour
{
    public string password;
    public InputField passwordSpace;

    public GameObject loginPanel;
    public GameObject devPanel;

    public void SubmitPassword()
    {
        if (passwordSpace.text == password)
        {
            devPanel.SetActive(true);
            loginPanel.SetActive(false);
        }

        else
        {
            passwordSpace.text = "Declined";
        }
    }
}
