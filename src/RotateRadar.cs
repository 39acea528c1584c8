/*
 * Spins this object around its local Y axis at rotationSpeedInit degrees per second, 300 by
 * default.
 */
using UnityEngine;

public class RotateRadar : MonoBehaviour
{
	private Transform thisTransform;
    public float rotationSpeedInit = 300.0f;

	private void Start()
	{
		thisTransform = transform;
	}
	
	private void Update()
	{
		thisTransform.Rotate(0, rotationSpeedInit * Time.deltaTime, 0);
	}
}
