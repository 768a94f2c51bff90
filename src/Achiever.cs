using UnityEngine;

public class Achiever : MonoBehaviour {

	public Vector3 goal;
	public float speed;
	public float gravity;
	private CharacterController controller;

	// Use this for initialization
	void Start () {
		controller = GetComponent<CharacterController>();
		// Starting with the goal at its own position keeps the unit still until a goal is set.
		goal = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		// Goal height follows the unit, so steering stays horizontal and only gravity moves it
		// vertically.
		goal[1] = transform.position[1];
		Vector3 movement = (goal - transform.position).normalized * speed * Time.deltaTime;
		
		// If a full step would end no nearer the goal, snap onto it instead of overshooting.
		if ((transform.position - goal).magnitude <= (transform.position + movement - goal).magnitude)
			controller.Move(goal - transform.position + Vector3.down * gravity * Time.deltaTime);
		else controller.Move((((goal - transform.position).normalized * speed) + Vector3.down * gravity) * Time.deltaTime);
	}
}
