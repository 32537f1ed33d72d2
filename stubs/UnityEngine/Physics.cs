// Stand-in for the Unity engine's camera and the GUI raycast: Camera, Collider, BoxCollider,
// Physics.Raycast, and the 2D collider and collision types that the game's messages carry. One
// screen pixel is one world unit; no physics is simulated.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		/// <summary>The Camera on the active object tagged "MainCamera".</summary>
		public static Camera mainCamera
		{
			get
			{
				foreach (GameObject go in Scene.objects)
					if (go.tag == "MainCamera" && go.activeInHierarchy && go.GetComponent<Camera>() != null) return go.GetComponent<Camera>();
				return null;
			}
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
		}
	}

	public class Collider : Behaviour {}

	public class BoxCollider : Collider
	{
		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);
	}

	public class Collider2D : Behaviour {}

	public class Collision {}

	public static class Physics
	{
		/// <summary>The nearest enabled BoxCollider on the mask's layers whose box holds the ray's x,y within the distance (the ray looks +z).</summary>
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float distance, int layerMask)
		{
			hitInfo = new RaycastHit();
			float nearest = distance;
			foreach (GameObject go in Scene.objects)
			{
				BoxCollider box = go.GetComponent<BoxCollider>();
				if (box == null || !box.enabled || !go.activeInHierarchy || (layerMask & (1 << go.layer)) == 0) continue;
				Vector3 center = go.transform.position + box.center;
				float along = center.z - box.size.z / 2 - ray.origin.z;
				if (System.Math.Abs(ray.origin.x - center.x) <= box.size.x / 2 && System.Math.Abs(ray.origin.y - center.y) <= box.size.y / 2
				    && along + box.size.z >= 0 && along <= nearest)
				{
					nearest = System.Math.Max(along, 0);
					hitInfo.collider = box;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
