using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Pressing starts when the pointer enters the control, not on pointer down, so a finger sliding
/// onto the button counts as a press. Its pointer-up goes to the control pressed first, so the
/// pointer leaving (as a lifted finger does) ends the press too.
/// </summary>
public class PointerDownScript : MonoBehaviour ,IPointerUpHandler, IPointerEnterHandler, IPointerExitHandler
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
		pressing = false;

	}

	#endregion
	#region IPointerExitHandler implementation
	public void OnPointerExit (PointerEventData eventData)
	{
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
