// Stand-in for the engine's UI components (UnityEngine.UI): state only, nothing is drawn.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
		public Color color = new Color(1, 1, 1, 1);
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
		public Color color = new Color(1, 1, 1, 1);
		public bool raycastTarget = true;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
		public bool IsActive() { return isActiveAndEnabled; }
	}

	public class Slider : Behaviour
	{
		/// <summary>
		/// Changing minValue or maxValue does not clamp value again here, unlike Unity's Slider.
		/// </summary>
		public float minValue = 0f;
		public float maxValue = 1f;
		float current;
		public float value
		{
			get { return current; }
			set { current = value < minValue ? minValue : value > maxValue ? maxValue : value; }
		}
	}
}
