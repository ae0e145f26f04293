// Stand-in for the Unity engine (not the engine): the built-in components and assets that the game's
// scripts and the example use. Nothing is drawn; the screen shows the world's x and y one to one,
// and the camera looks along z.
namespace UnityEngine {

public class Rigidbody : Component {
	public float mass = 1;
	public bool freezeRotation;
}

// A unit box round its object's position.
public class Collider : Component {
	public bool enabled = true;
}

public class Renderer : Component {
	public bool enabled = true;
}

public class TextMesh : Component {
	public string text = "";
	public Color color = Color.white;
}

// A picture on the screen, covering the unit square round its object's position.
public class GUITexture : Behaviour {
	public Texture texture;

	public bool HitTest(Vector3 screenPosition) {
		Vector3 centre = transform.position;
		return System.Math.Abs(screenPosition.x - centre.x) <= 0.5f && System.Math.Abs(screenPosition.y - centre.y) <= 0.5f;
	}
}

public class Texture : Object {
}

public class Texture2D : Texture {
}

public class Material : Object {
	public Color color = Color.white;
	public Texture mainTexture;
}

public class ReflectionProbe : Behaviour {
	public int renders;

	public int RenderProbe() {
		return ++renders;
	}
}

public class Camera : Behaviour {
	public static Camera main {
		get {
			GameObject tagged = GameObject.FindGameObjectWithTag("MainCamera");
			return tagged == null ? null : tagged.GetComponent<Camera>();
		}
	}

	public Ray ScreenPointToRay(Vector3 position) {
		return new Ray(new Vector3(position.x, position.y, transform.position.z), new Vector3(0, 0, 1));
	}
}

public static class Physics {
	// The nearest enabled collider, on an object active in the hierarchy, under a ray along z.
	public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance) {
		hitInfo = new RaycastHit();
		float nearest = maxDistance;
		foreach (GameObject go in Host.objects) {
			Collider collider = go.GetComponent<Collider>();
			Vector3 at = go.transform.position;
			float distance = at.z - ray.origin.z;
			if (collider == null || !collider.enabled || !go.activeInHierarchy || distance < 0 || distance > nearest) continue;
			if (System.Math.Abs(at.x - ray.origin.x) <= 0.5f && System.Math.Abs(at.y - ray.origin.y) <= 0.5f) {
				nearest = distance;
				hitInfo.collider = collider;
			}
		}
		return hitInfo.collider != null;
	}
}

public struct RaycastHit {
	public Collider collider;
}
}
