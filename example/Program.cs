// Plays the host's part, as Unity would: builds the scene, then runs a frame a line of input.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;

GameObject cameraObject = new GameObject();
MouseManager mouseManager = cameraObject.AddComponent<MouseManager>();
cameraObject.AddComponent<Camera>();
mouseManager.minSelectionSquareSize = 5;
GameObject square = new GameObject();
square.SetActive(false);
mouseManager.selectionSquare = square.AddComponent<RectTransform>();
// Ground box 1000 wide around the origin, made before the units so that Physics.Raycast, which
// takes the last match, hits a unit's 1x1 box first.
new GameObject().AddComponent<Collider>().size = new Vector3(1000, 0, 1000);
Unit(100).AddComponent<Achiever>().speed = 250;
Unit(200).AddComponent<NavMeshAgent>().gameObject.AddComponent<NavAgentAchiever>();
GameObject[] gameObjects = GameObject.FindObjectsOfType<GameObject>();
// Start goes out once before any input, so each Selectable has subscribed to the MouseManager
// before the first Update.
foreach (GameObject gameObject in gameObjects) gameObject.SendMessage("Start");
string line;
while ((line = Console.ReadLine()) != null) {
	// Each line holds five numbers: the buttons down, held and up (-1 for none), then mouse x and
	// y; a short or non-numeric line throws.
	float[] values = line.Split(' ').Select(float.Parse).ToArray();
	(Input.down, Input.held, Input.up) = ((int)values[0], (int)values[1], (int)values[2]);
	Input.mousePosition = new Vector3(values[3], values[4]);
	foreach (GameObject gameObject in gameObjects) gameObject.SendMessage("Update");
	foreach (Selectable unit in GameObject.FindObjectsOfType<Selectable>()) {
		// The stub agent never moves its unit, so its destination is printed instead of its
		// position.
		Vector3 shown = unit.GetComponent<NavMeshAgent>()?.destination ?? unit.transform.position;
		Console.Write($"{shown.x},{shown.z}{(unit.selected ? "*" : "")} ");
	}
	Console.WriteLine(square.activeSelf ? "box" : "");
}

GameObject Unit(float x) {
	GameObject unit = new GameObject();
	unit.transform.position = new Vector3(x, 0, 100);
	unit.AddComponent<Selectable>().mouseManager = mouseManager;
	unit.AddComponent<CharacterController>();
	return unit;
}
