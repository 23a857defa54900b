using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pressing starts when the pointer enters the control, not on pointer down, so a finger sliding
/// onto the button counts as a press.
/// </summary>
public class PointerDownScript : MonoBehaviour ,IPointerUpHandler, IPointerEnterHandler
{

	public bool pressing = false;

	#region IPointerEnterHandler implementation
	public void OnPointerEnter (PointerEventData eventData)
	{
		pressing = true;
	}
	#endregion
	#region IPointerUpHandler implementation
	public void OnPointerUp (PointerEventData eventData)
	{
		// Only a pointer-up clears the flag; moving off the button without lifting leaves it true.
		pressing = false;

	}

	#endregion






	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
