/*
 * Lets one UI image at a time follow the mouse, then tweens it back to the local position it had
 * when the drag began. Images tagged NotMove are ignored, and imageToMove blocks a second drag
 * from starting while one is held.
 */
using UnityEngine;

public class ItemsDrag : MonoBehaviour {
	private GameObject imageToMove;
	private Vector3 ItemPos;
	
	void Start () 
		{
	
		}
	
	void Update () 
		{
	
		}
	public void BeginDrag (RectTransform image)
		{
			if (image.gameObject.tag != "NotMove" && imageToMove == null) 
				{
						ItemPos = image.transform.localPosition;
						imageToMove = image.gameObject;
						
				}
		}
	public void Drag (RectTransform image)
		{
		
		if (image.tag != "NotMove" && imageToMove) 
			{
				// The z of 10 is the distance from the camera used when converting the screen
				// point to world space.
				imageToMove.transform.position = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
			}

		}
	public void EndDrag (RectTransform image)
		{
		


		if (image.tag != "NotMove" && imageToMove != null) 
			{
				iTween.MoveTo (imageToMove, iTween.Hash ("position",ItemPos, "time", 0.25f, "easeType",iTween.EaseType.linear, "islocal", true));
		
			}
			// This is cleared even when the release was skipped, so the next BeginDrag can start.
			imageToMove = null;
		}
}
