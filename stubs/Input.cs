// Stand-in for the Standard Assets the scripts use: the virtual buttons of CrossPlatformInput and the
// first-person controller's jump. A press is seen during the next frame only.
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

namespace UnityStandardAssets.CrossPlatformInput
{
	public static class CrossPlatformInputManager
	{
		static HashSet<string> pending = new HashSet<string>();
		static HashSet<string> down = new HashSet<string>();

		public static bool GetButtonDown(string name) { return down.Contains(name); }
		public static void SetButtonDown(string name) { pending.Add(name); }
		public static void SetButtonUp(string name) { pending.Remove(name); down.Remove(name); }

		internal static void NextFrame()
		{
			down = pending;
			pending = new HashSet<string>();
		}
		public static void Clear() { pending.Clear(); down.Clear(); }
	}

	/// <summary>A virtual button on a screen object; Name is what a press of it sends.</summary>
	public class ButtonHandler : MonoBehaviour
	{
		public string Name;
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class RigidbodyFirstPersonController : MonoBehaviour
	{
		public class MovementSettings
		{
			public float JumpForce;
		}

		public MovementSettings movementSettings = new MovementSettings();
		/// <summary>Seconds a jump keeps the body in the air.</summary>
		public float airTime = 0.8f;
		float air;

		public bool Grounded { get { return air <= 0f; } }

		void Update()
		{
			if (air > 0f) air -= Time.deltaTime;
			else if (CrossPlatformInputManager.GetButtonDown("Jump") && movementSettings.JumpForce > 0f) air = airTime;
		}
	}
}

namespace UnityStandardAssets.Characters.ThirdPerson
{
	/// <summary>The scripts only name this namespace.</summary>
	public static class ThirdPersonNamespace { }
}
