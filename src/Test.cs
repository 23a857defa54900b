/*
 * Holds a static flag that is true from a pointer press on this UI element until its release, and
 * logs the flag every frame.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Test : MonoBehaviour,IPointerDownHandler,IPointerUpHandler 
{
	public static bool active;
	
	public void OnPointerDown(PointerEventData eventData)
	{
		active = true;
	}
	
	public void OnPointerUp(PointerEventData eventData)
	{
		active = false;
	}
	
	void Update()
	{
		Debug.Log(active);
	}
}
