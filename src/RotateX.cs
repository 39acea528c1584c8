/*
 * Spins around the local X axis at rotationSpeedInit degrees per second; the speed is read once in
 * Start, so later changes to the field have no effect.
 */
using UnityEngine;

public class RotateX : MonoBehaviour
{
	private Transform thisTransform;

	private Vector3 rotation;

    public float rotationSpeedInit = 400.0f;

   	private void Start()
	{
		rotation = new Vector3(rotationSpeedInit, 0,0);
		thisTransform = transform;
	}
	
	private void Update()
	{
		thisTransform.Rotate(rotation * Time.deltaTime);
	}
}
