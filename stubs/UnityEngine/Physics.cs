// Stand-in for the Unity engine: the orthographic camera and the 2D point test against box colliders.
namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>
        /// The screen in pixels, origin at the bottom left.
        /// </summary>
        public const int pixelWidth = 1600, pixelHeight = 800;

        public float orthographicSize = 5f;

        /// <summary>
        /// The enabled camera of the first active object tagged MainCamera.
        /// </summary>
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Engine.scene)
                {
                    Camera camera = go.GetComponent<Camera>();
                    if (go.activeSelf && go.tag == "MainCamera" && camera != null && camera.enabled)
                    {
                        return camera;
                    }
                }
                return null;
            }
        }

        /// <summary>
        /// The screen height spans twice orthographicSize world units around the camera's position.
        /// </summary>
        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            float unitsPerPixel = 2 * orthographicSize / pixelHeight;
            Vector3 camera = transform.position;
            return new Vector3(camera.x + (position.x - pixelWidth / 2) * unitsPerPixel, camera.y + (position.y - pixelHeight / 2) * unitsPerPixel, camera.z + position.z);
        }
    }

    /// <summary>
    /// A box around the object's position, 1 x 1 unless set.
    /// </summary>
    public class Collider2D : Behaviour
    {
        public Vector2 size = new Vector2(1, 1);
    }

    public struct RaycastHit2D
    {
        public Collider2D collider { get; internal set; }
    }

    public static class Physics2D
    {
        /// <summary>
        /// With a zero direction, a point test: the newest active collider on a layer in the mask
        /// whose box holds the origin.
        /// </summary>
        public static RaycastHit2D Raycast(Vector2 origin, Vector2 direction, float distance, int layerMask)
        {
            for (int i = Engine.scene.Count - 1; i >= 0; i--)
            {
                GameObject go = Engine.scene[i];
                Collider2D collider = go.GetComponent<Collider2D>();
                Vector3 centre = go.transform.position;
                if (go.activeSelf && collider != null && (layerMask & 1 << go.layer) != 0
                    && System.Math.Abs(origin.x - centre.x) <= collider.size.x / 2 && System.Math.Abs(origin.y - centre.y) <= collider.size.y / 2)
                {
                    return new RaycastHit2D { collider = collider };
                }
            }
            return new RaycastHit2D();
        }
    }
}
