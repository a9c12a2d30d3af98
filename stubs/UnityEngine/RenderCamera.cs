// Stand-in for the Unity engine (UnityEngine): Camera, a perspective projection from its transform and field of view.
using System;

namespace UnityEngine
{
    [Flags]
    public enum DepthTextureMode { None = 0, Depth = 1, DepthNormals = 2, MotionVectors = 4 }

    public class Camera : Behaviour
    {
        const float NearClipPlane = 0.3f;

        public float fieldOfView { get; set; } = 60f;
        public int cullingMask { get; set; } = -1;
        public RenderTexture targetTexture { get; set; }
        public DepthTextureMode depthTextureMode { get; set; }

        // The first enabled camera on an active object tagged MainCamera (or named "Main Camera").
        public static Camera main
        {
            get
            {
                foreach (Camera c in FindObjectsOfType<Camera>())
                    if (c.enabled && (c.CompareTag("MainCamera") || c.name == "Main Camera")) return c;
                return null;
            }
        }

        int PixelWidth => targetTexture != null ? targetTexture.width : Screen.width;
        int PixelHeight => targetTexture != null ? targetTexture.height : Screen.height;

        // Half the view's height and width at distance 1.
        Vector2 HalfSize
        {
            get
            {
                float h = (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
                return new Vector2(h * PixelWidth / PixelHeight, h);
            }
        }

        // Screen x, y in pixels from the bottom left; z is the depth along the camera's forward axis.
        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            Vector2 half = HalfSize;
            float nx = v.x / (v.z * half.x), ny = v.y / (v.z * half.y);
            return new Vector3((nx + 1f) * 0.5f * PixelWidth, (ny + 1f) * 0.5f * PixelHeight, v.z);
        }

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            Vector2 half = HalfSize;
            float nx = position.x / PixelWidth * 2f - 1f, ny = position.y / PixelHeight * 2f - 1f;
            Vector3 v = new Vector3(nx * half.x * position.z, ny * half.y * position.z, position.z);
            return transform.position + transform.rotation * v;
        }

        // From the point on the near clip plane, away from the camera.
        public Ray ScreenPointToRay(Vector3 position)
        {
            Vector3 near = ScreenToWorldPoint(new Vector3(position.x, position.y, NearClipPlane));
            return new Ray(near, near - transform.position);
        }
    }
}
