// Stand-in for the Unity engine: the Transform, a place in a hierarchy whose children move, turn and
// scale with it. Not the engine itself.
using System.Collections.Generic;

namespace UnityEngine {

	public class Transform : Component {
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		internal Transform () {
		}

		// Setting the parent keeps the world position and rotation.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				Attach(value);
				position = p;
				rotation = r;
			}
		}

		internal void Attach (Transform newParent) {
			if (parentTransform) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (newParent) {
				newParent.children.Add(this);
			}
		}

		public Vector3 position {
			get { return parentTransform ? parentTransform.ToWorld(localPosition) : localPosition; }
			set { localPosition = parentTransform ? parentTransform.FromWorld(value) : value; }
		}

		public Quaternion rotation {
			get { return parentTransform ? parentTransform.rotation * localRotation : localRotation; }
			set { localRotation = parentTransform ? Quaternion.Inverse(parentTransform.rotation) * value : value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		Vector3 ToWorld (Vector3 local) {
			Vector3 p = localPosition + localRotation * new Vector3(local.x * localScale.x, local.y * localScale.y, local.z * localScale.z);
			return parentTransform ? parentTransform.ToWorld(p) : p;
		}

		Vector3 FromWorld (Vector3 world) {
			Vector3 p = Quaternion.Inverse(localRotation) * ((parentTransform ? parentTransform.FromWorld(world) : world) - localPosition);
			return new Vector3(Divide(p.x, localScale.x), Divide(p.y, localScale.y), Divide(p.z, localScale.z));
		}

		static float Divide (float a, float b) {
			return b == 0 ? 0 : a / b;
		}

		public void LookAt (Transform target) {
			LookAt(target.position);
		}

		public void LookAt (Vector3 point) {
			Vector3 forward = point - position;
			if (forward.magnitude > 0) {
				rotation = Quaternion.LookRotation(forward);
			}
		}

		// Degrees about the object's own axes.
		public void Rotate (Vector3 eulers) {
			localRotation = localRotation * Quaternion.Euler(eulers.x, eulers.y, eulers.z);
		}

		public Transform FindChild (string name) {
			// Only a direct child whose name matches exactly is found here, while Unity also
			// follows a slash-separated path down through grandchildren.
			return children.Find(c => c.name == name);
		}
	}
}
