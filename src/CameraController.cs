/*
 * Pans an orthographic camera with WASD inside a rectangle and steps its zoom with C. Each frame
 * it reads the position, moves it by panSpeed scaled by deltaTime, clamps it, writes it back at a
 * fixed depth, and then applies the current orthographicSize.
 */
using UnityEngine;

public class CameraController : MonoBehaviour
{
    public float panSpeed = 20f;
    public Vector2 panLimit;
    public Vector3 totalPos;

    float camSize;
    int camDepth = -10;

    void Start()
    {
        camSize = gameObject.GetComponent<Camera>().orthographicSize;
    }

    void Update()
    {
        Vector2 pos = transform.position;

        if (Input.GetKey("w"))
        {
                pos.y += panSpeed * Time.deltaTime;
        }
        if (Input.GetKey("s"))
        {
                pos.y -= panSpeed * Time.deltaTime;
        }
        if (Input.GetKey("d"))
        {
                pos.x += panSpeed * Time.deltaTime;
        }
        if (Input.GetKey("a"))
        {
                pos.x -= panSpeed * Time.deltaTime;
        }

        // The limits are symmetric around the origin: with panLimit (10, 5), x stays within [-10,
        // 10] and y within [-5, 5].
        pos.x = Mathf.Clamp(pos.x, -panLimit.x, panLimit.x);
        pos.y = Mathf.Clamp(pos.y, -panLimit.y, panLimit.y);

        // pos is a Vector2, so the depth is lost on read; camDepth puts z back at -10 every frame.
        totalPos = new Vector3(pos.x, pos.y, camDepth);
        transform.position = totalPos;

        if (Input.GetKeyDown("c"))
        {
            camSize = camSize + 5;
        }
        // This is an exact comparison. Starting from a size of 4, presses give 9, 14, then 19,
        // which is replaced by 4 in the same frame.
        if (camSize == 19f)
        {
            camSize = 4f;
        }
        gameObject.GetComponent<Camera>().orthographicSize = camSize;
    }
}
