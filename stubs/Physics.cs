// Stand-in for Unity's physics and camera: colliders are axis-aligned boxes of a size centred on
// their object; a CharacterController moves its transform and stands on the ground at height 0.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Collider : Component
    {
        public Vector3 size = new Vector3(1, 1, 1);
    }

    public class CharacterController : Collider
    {
        public bool isGrounded { get; private set; }

        public void Move(Vector3 motion)
        {
            var p = transform.position + motion;
            isGrounded = p.y <= 0;
            if (isGrounded) p.y = 0;
            transform.position = p;
        }
    }

    public struct RaycastHit
    {
        public Collider collider { get; internal set; }
        public Transform transform => collider.transform;
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hit, float distance) => Raycast(ray.origin, ray.direction, out hit, distance);

        /// <summary>The nearest collider within distance, skipping one that holds the origin.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float distance)
        {
            hit = default;
            var d = direction.normalized;
            float nearest = distance;
            foreach (Collider c in Object.FindObjectsOfType(typeof(Collider)))
            {
                var centre = c.transform.position;
                float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
                float[] lo = { centre.x - c.size.x / 2, centre.y - c.size.y / 2, centre.z - c.size.z / 2 };
                float[] hi = { centre.x + c.size.x / 2, centre.y + c.size.y / 2, centre.z + c.size.z / 2 };
                if (Enumerable.Range(0, 3).All(i => o[i] > lo[i] && o[i] < hi[i])) continue;
                float enter = 0, exit = float.MaxValue;
                for (int i = 0; i < 3 && enter <= exit; i++)
                {
                    if (Math.Abs(dir[i]) < 1e-7f)
                    {
                        if (o[i] < lo[i] || o[i] > hi[i]) enter = float.MaxValue;
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
                    enter = Math.Max(enter, Math.Min(t1, t2));
                    exit = Math.Min(exit, Math.Max(t1, t2));
                }
                if (enter <= exit && enter <= nearest)
                {
                    nearest = enter;
                    hit.collider = c;
                }
            }
            return hit.collider != null;
        }
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The enabled camera on an object tagged "MainCamera".</summary>
        public static Camera main => Object.FindObjectsOfType(typeof(Camera)).Cast<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera"));

        /// <summary>The camera's forward ray; the screen point only ever names the centre here.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }
}
