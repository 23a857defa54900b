// Stand-in for Unity's UI and event system: Image and Text hold what they show, on a
// RectTransform; the pointer handler interfaces and their event data.
namespace UnityEngine.UI
{
	[RequireComponent (typeof (RectTransform))]
	public class Graphic : Behaviour
	{
		public RectTransform rectTransform { get { return (RectTransform) transform; } }
	}

	public class Image : Graphic
	{
		public Sprite sprite;
		public float fillAmount = 1;
	}

	public class Text : Graphic
	{
		public string text = "";
	}
}

namespace UnityEngine.EventSystems
{
	public class PointerEventData { }
	public interface IPointerDownHandler { void OnPointerDown (PointerEventData eventData); }
	public interface IPointerUpHandler { void OnPointerUp (PointerEventData eventData); }
	public interface IPointerEnterHandler { void OnPointerEnter (PointerEventData eventData); }
	public interface IPointerExitHandler { void OnPointerExit (PointerEventData eventData); }
}

// Social platforms: imported by the daily bonus script, which uses none of its members.
namespace UnityEngine.SocialPlatforms { }
