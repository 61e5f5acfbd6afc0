// Stand-in for the Unity engine's input and immediate-mode GUI: Input, Event, KeyCode, GUI, GUIStyle
// and GUISkin. Keys, clicks and typing come from the host through Engine; GUI records what is drawn.
namespace UnityEngine
{
	public static class Input
	{
		public static bool GetKey(string name) => Engine.Held.Contains(name);

		public static bool GetKeyDown(string name) => GetKey(name) && !Engine.heldBefore.Contains(name);

		public static bool GetKeyUp(string name) => !GetKey(name) && Engine.heldBefore.Contains(name);

		/// <summary>"Vertical" is +1 while up is held and -1 while down is held.</summary>
		public static float GetAxis(string axisName)
		{
			if (axisName != "Vertical")
				return 0;
			return (GetKey("up") ? 1 : 0) - (GetKey("down") ? 1 : 0);
		}
	}

	public enum KeyCode
	{
		None,
		Return
	}

	public class Event
	{
		public static Event current = new Event();

		/// <summary>KeyCode.Return in the frame Return goes down.</summary>
		public KeyCode keyCode;
	}

	public class GUIStyle
	{
	}

	public class GUISkin
	{
	}

	public static class GUI
	{
		public static GUISkin skin { get; set; }

		public static void Label(Rect position, string text) => Engine.Drawn.Add("label: " + text);

		public static void Label(Rect position, string text, GUIStyle style) => Label(position, text);

		/// <summary>True in the frame the button with this text is clicked.</summary>
		public static bool Button(Rect position, string text)
		{
			Engine.Drawn.Add("button: " + text);
			return Engine.Click == text;
		}

		/// <summary>The typed text, if any, in place of text, cut at maxLength.</summary>
		public static string TextField(Rect position, string text, int maxLength)
		{
			text = Engine.Typed ?? text ?? "";
			if (text.Length > maxLength)
				text = text.Substring(0, maxLength);
			Engine.Drawn.Add("field: " + text);
			return text;
		}
	}
}
