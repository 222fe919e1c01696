/*
 * Logs a fixed debug message whenever button() is invoked from a UI event.
 */
using UnityEngine;

public class ButtonScript : MonoBehaviour
{
    public void button() 
    {
        Debug.Log("ButtonPressed");
    }
}
