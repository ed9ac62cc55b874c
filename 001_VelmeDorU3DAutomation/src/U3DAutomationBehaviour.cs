/*
 * Unity component whose Start, run once by Unity, only logs that U3DAutomation is absent.
 */
using UnityEngine;

namespace VelmeDor.U3DAutomation
{
	public sealed class U3DAutomationBehaviour : MonoBehaviour
	{
		private void Start()
		{
			Debug.Log("U3DAutomation is not included in this build.");
		}
	}
}
