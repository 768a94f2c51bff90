/*
 * Tracks whether a unit is selected from a MouseManager's Selected and Clicked events, subscribed
 * in Start, so mouseManager must be set first; a right click on a selected unit passes the point
 * to its goal components.
 */
using System.Collections.Generic;
using UnityEngine;

public class Selectable : MonoBehaviour {

	public MouseManager mouseManager;

	public bool selected;

	// Use this for initialization
	void Start () {
		mouseManager.Selected += OnSelected;
		mouseManager.Clicked += OnClicked;
	}

	void OnSelected (List<Selectable> selection){
		selected = selection.Contains(this);
	}

	void OnClicked (Vector3 point, int button, Collider collider){
		if (button == 0) selected = collider.gameObject == gameObject;
		else if (button == 1 && selected){
			GetComponent<Achiever>()?.goal = point;
			GetComponent<NavAgentAchiever>()?.SetGoal(point);
		}
	}
}
