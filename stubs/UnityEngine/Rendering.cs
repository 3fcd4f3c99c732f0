// Stands in for the Unity engine: cameras, art, animators, the immediate-mode GUI and GUI elements.
// Nothing is drawn; art is a name only.
using System;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera main
		{
			get
			{
				foreach (GameObject o in PlayerLoop.objects)
				{
					Camera camera = o.GetComponent<Camera>();
					if (camera != null && camera.enabled && o.activeInHierarchy)
					{
						return camera;
					}
				}
				return null;
			}
		}
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;

		public void SetTextureOffset(string name, Vector2 offset)
		{
			if (name == "_MainTex")
			{
				mainTextureOffset = offset;
			}
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class Sprite : Object
	{
	}

	public class RuntimeAnimatorController : Object
	{
	}

	public class Animator : Behaviour
	{
		public RuntimeAnimatorController runtimeAnimatorController;
	}

	public static class GUI
	{
		// True in the frame mouse button 0 goes up inside the rect; GUI rects count y from the top.
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public class GUIText : Behaviour
	{
		public string text;
	}

	public class GUITexture : Behaviour
	{
		public Color color = Color.white;
		public Rect pixelInset;

		// The object's position is in viewport units; the inset is in pixels around it.
		public bool HitTest(Vector3 screenPosition)
		{
			Vector3 p = transform.position;
			return new Rect(p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains(screenPosition);
		}
	}

	public class HeaderAttribute : Attribute
	{
		public HeaderAttribute(string header) { }
	}

	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip) { }
	}

	public class HideInInspector : Attribute
	{
	}

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) { }
	}
}

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text;
	}

	public class Image : Behaviour
	{
		public Sprite sprite;
	}

	public class Button : Behaviour
	{
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData
	{
	}

	public interface IPointerDownHandler
	{
		void OnPointerDown(PointerEventData eventData);
	}
}
