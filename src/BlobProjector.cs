/*
 * Keeps this object 50 units above Target every frame and copies only Target's Y angle, leaving
 * its own X and Z angles unchanged.
 */
using UnityEngine;

public class BlobProjector : MonoBehaviour
{
	public Transform Target;
	private Transform thisTransform;
    private void Start() {
		thisTransform = transform;
	}
 
	private void Update() {
		Vector3 newposition = Target.position;
		newposition.y +=50.0f;
		thisTransform.position = newposition;
		
		newposition = thisTransform.eulerAngles;
		newposition.y = Target.eulerAngles.y;
		thisTransform.eulerAngles = newposition;
	}
}
