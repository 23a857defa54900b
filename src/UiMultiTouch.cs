/*
 * Acts as an on-screen joystick. While the pointer is held, the knob eases toward the mouse
 * position, clamped to this element's rect. The static Xvalue and Yvalue give the knob's offset
 * from its rest position as a percentage of the rect's maximum. On release the knob eases back and
 * both values drop to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UiMultiTouch : MonoBehaviour,IPointerDownHandler,IPointerUpHandler,IPointerEnterHandler
{
	public Text Text1;
	public bool pressing;
	public bool Using;
	public GameObject button;
	
	Vector2 initPos;

	public static float Xvalue,Yvalue;
	
	public Touch test;
	
	void Start()
	{
		initPos = button.transform.localPosition;
		Using = true; 
	}
	
	void Update()
	{
		if (pressing)
		{
			var mousePos = Input.mousePosition;
			// The factor Time.deltaTime * 50 is about 0.83 at 60 fps, so the knob nearly reaches
			// the pointer each frame; Lerp clamps the factor at 1 on slower frames.
			Vector3 newPos = Vector2.Lerp(button.transform.position, mousePos, Time.deltaTime * 50f);
			newPos = transform.InverseTransformPoint(newPos);
			newPos.x = Mathf.Clamp(newPos.x, GetComponent<RectTransform>().rect.min.x, GetComponent<RectTransform>().rect.max.x);
			newPos.y = Mathf.Clamp(newPos.y, GetComponent<RectTransform>().rect.min.y, GetComponent<RectTransform>().rect.max.y);
			
			button.transform.localPosition = newPos;
			
			// For example, with a rect from -100 to 100 and a rest x of 0, a knob at x 50 gives
			// Xvalue 50, and a knob at the left edge gives -100.
			Xvalue = ((button.transform.localPosition.x - initPos.x) / GetComponent<RectTransform>().rect.max.x) * 100;
			Yvalue = ((button.transform.localPosition.y - initPos.y) / GetComponent<RectTransform>().rect.max.y) * 100;
		}
		
		if (!pressing)
		{
			Text1.text = "NotClicking";
			button.transform.localPosition = Vector2.Lerp(button.transform.localPosition, initPos, Time.deltaTime * 50f);
			Xvalue = 0;
			Yvalue = 0;
			Using = true;
		}
	}
	
	public void OnPointerEnter(PointerEventData eventData)
	{
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		pressing = false;	
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		pressing = true;
	}
	
}
