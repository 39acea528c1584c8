/*
 * Spins around the local Y axis at 500 degrees per second: Start overwrites rotationSpeedInit with
 * 500 before building the rotation vector, whatever the inspector value.
 */
using UnityEngine;

public class RotateY : MonoBehaviour
{
	private Transform thisTransform;
	private Vector3 rotation;
	
    public float rotationSpeedInit = 400.0f;

	private void Start()
	{
		rotationSpeedInit = 500;
		rotation = new Vector3(0, rotationSpeedInit, 0);
		thisTransform = transform;
	}

	private void Update()
	{
		thisTransform.Rotate(rotation * Time.deltaTime);
	}
}
