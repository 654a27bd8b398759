// Stand-in for the Unity Standard Assets AutoMoveAndRotate script (it spins the vehicle wheels): while
// enabled, it turns its object by rotateDegreesPerSecond.value each second.
using UnityEngine;

namespace UnityStandardAssets.Utility
{
	public class AutoMoveAndRotate : MonoBehaviour
	{
		public Vector3andSpace rotateDegreesPerSecond = new Vector3andSpace();

		void Update()
		{
			transform.Rotate(rotateDegreesPerSecond.value * Time.deltaTime, rotateDegreesPerSecond.space);
		}

		public class Vector3andSpace
		{
			public Vector3 value;
			public Space space = Space.Self;
		}
	}
}
