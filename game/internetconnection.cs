/*
 * Each frame starts a new coroutine that pings address and sets thereIsConnection true if the
 * reply arrives within two seconds of frame time, false otherwise.
 */
using UnityEngine;
using System.Collections;

public class internetconnection : MonoBehaviour {
	
	private bool  thereIsConnection;
	public string address = "74.125.79.99";

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		StartCoroutine(TestConnection());
	}
	
	IEnumerator TestConnection() {
		float pingTime = 0;
		float maxPingTime = 2;
		Ping ping = new Ping(address);
		pingTime = 0;
		while( !ping.isDone) {
			// Frame times are summed, so at 60 fps the two-second limit passes after about 120
			// frames.
			pingTime += Time.deltaTime;
			if( pingTime > maxPingTime) {
				thereIsConnection = false;
				break;
			} else {
				yield return null;
			}
		}
		if( pingTime <= maxPingTime) {
			thereIsConnection = true;
		}
		yield return null;
	}
}
