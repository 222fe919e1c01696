/*
 * Start and Update have empty bodies, so the component adds no behaviour.
 */
using UnityEngine;
using UnityEngine.UI;

public class FullScreenCheckScript : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        

    }
}
