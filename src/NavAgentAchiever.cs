/*
 * Forwards a goal position to this object's NavMeshAgent, which handles path-finding and movement.
 */
using UnityEngine;
using UnityEngine.AI;

public class NavAgentAchiever : MonoBehaviour {

	private NavMeshAgent agent;

	// Use this for initialization
	void Start () {
		agent = GetComponent<NavMeshAgent>();
	}
	
	public void SetGoal(Vector3 goal){
		agent.SetDestination(goal);
	}
}
