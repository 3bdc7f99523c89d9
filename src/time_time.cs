using UnityEngine;

public class time_time : MonoBehaviour {

	// The level's time limit in seconds, set by GameManager when the level starts.
	public float total_time;
}
