// A stand-in of Unity's UI (not Unity itself): the values that the screen shows and the buttons.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Slider : Behaviour
	{
		float current;

		public float value
		{
			get { return current; }
			set { current = Math.Max(0, Math.Min(1, value)); }
		}
	}

	public class ScrollRect : Behaviour
	{
	}

	public class Button : Behaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			List<Action> listeners = new List<Action>();

			public void AddListener(Action call) { listeners.Add(call); }

			public void Invoke()
			{
				foreach (var call in listeners.ToArray())
					call();
			}
		}
	}
}
