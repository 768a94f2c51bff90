/*
 * Turns left and right mouse input on this camera into selection and click events. A left drag
 * beyond minSelectionSquareSize shows a UI rectangle and, on release, reports every Selectable
 * whose screen position lies strictly inside it through Selected. A short left click or any
 * right-button release raycasts under the cursor and reports the hit point, button and collider
 * through Clicked. startPoint carries the press position across frames.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public delegate void rayCastEvent(Vector3 point, int button, Collider collider);

public delegate void selectionBoxEvent(List<Selectable> selection);

public class MouseManager : MonoBehaviour {

	private Camera cam;

	private Vector3 startPoint;

	public float minSelectionSquareSize;

	public RectTransform selectionSquare;

	public rayCastEvent Clicked;

	public selectionBoxEvent Selected;

	// Use this for initialization
	void Start () {
		cam = GetComponent<Camera>();
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)){
			startPoint = Input.mousePosition;
		}
		if (Input.GetMouseButton(0)){
			Vector2 change = Input.mousePosition - startPoint;
			if (change.magnitude > minSelectionSquareSize){
				selectionSquare.gameObject.SetActive(true);
				selectionSquare.sizeDelta = new Vector2(Mathf.Abs(change.x), Mathf.Abs(change.y));
				// The rectangle is centred halfway between press and cursor; for example, start
				// (100,100) and cursor (40,160) give size (60,60) and centre (70,130).
				selectionSquare.anchoredPosition = new Vector2(startPoint.x + change.x / 2.0f, startPoint.y + change.y / 2.0f);
			}
			else selectionSquare.gameObject.SetActive(false);
		}
		if (Input.GetMouseButtonUp(0)){
			selectionSquare.gameObject.SetActive(false);
			Vector2 change = Input.mousePosition - startPoint;
			if (change.magnitude > minSelectionSquareSize){
				List<Selectable> list = new List<Selectable>();
				
				// Rebuilding the corners from centre and size makes pos1 the lower-left and pos2
				// the upper-right corner, whichever way the drag went.
				Vector2 pos1 = selectionSquare.anchoredPosition - 0.5f * selectionSquare.sizeDelta;
				Vector2 pos2 = selectionSquare.anchoredPosition + 0.5f * selectionSquare.sizeDelta;
				
				Selectable[] selectables = FindObjectsOfType<Selectable>();
				for (int i = 0; i < selectables.Length; i++){
					Vector3 screenPos = cam.WorldToScreenPoint(selectables[i].transform.position);
					if (screenPos.x > pos1.x && screenPos.x < pos2.x){
						if (screenPos.y > pos1.y && screenPos.y < pos2.y){
							list.Add(selectables[i]);
						}
					}
				}
				if (Selected != null)Selected(list);
			}
			else {
				RaycastHit hitInfo;
				// Clicked fires only when the ray hits a collider; a miss sends nothing.
				if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hitInfo)){
					if (Clicked != null)Clicked(hitInfo.point, 0, hitInfo.collider);
				}
			}
		}
		if (Input.GetMouseButtonUp(1)){
			RaycastHit hitInfo;
				if (Physics.Raycast(cam.ScreenPointToRay(Input.mousePosition), out hitInfo)){
					if (Clicked != null)Clicked(hitInfo.point, 1, hitInfo.collider);
				}
		}
	}
}
