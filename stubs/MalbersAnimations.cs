// Plain stand-ins of the Malbers Animations asset, which no registry serves: empty MonoBehaviours.
// Here enabling them or setting the target moves nothing.
using UnityEngine;

namespace MalbersAnimations
{
	public class MalbersInput : MonoBehaviour { }

	public class MFreeLookCamera : MonoBehaviour
	{
		public Transform m_Target;
	}
}

namespace MalbersAnimations.SA
{
	public class MThirdPersonInput : MonoBehaviour { }
}
