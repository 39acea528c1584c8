/*
 * Moves each child BeaconRing down at Speed units per second. When a ring drops below minY it is
 * lifted by maxY minus minY, so the rings scroll in a loop. The rings are collected once, in
 * Start.
 */
using UnityEngine;

public class Beacon : MonoBehaviour
{
	private BeaconRing[] allRing;
	
	public float Speed = 200.0f;
	public float minY;
	public float maxY;
	
	Vector3 pos = Vector3.zero;
	
	private void Start()
	{
		allRing = GetComponentsInChildren<BeaconRing>();
	}
	
	private void Update()
	{
		foreach(BeaconRing part in allRing) {
			pos = part.transform.position;
			pos.y-=Time.deltaTime * Speed;
			if(pos.y<minY) {
				pos.y+=maxY-minY;
			}
			part.transform.position = pos;
		}
	}
}
