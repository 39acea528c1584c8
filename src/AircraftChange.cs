/*
 * Slides an object in along X, then makes it bob and tilt in place. ShowIt restores the pose saved
 * in Awake, puts X at 13 units on the side opposite the sign passed, and sets Step to 0. Update
 * then eases X toward zero and, once close, switches to a small sine-driven drift whose direction
 * is picked at random.
 */
using UnityEngine;

public class AircraftChange : MonoBehaviour
{
	public float currentX;

	private float showX;

	public int Step = -2;

	private float hideX = 13.0f;

	private int Sens;

	private float velocity;

	private Quaternion initRot = Quaternion.identity;

	private Vector3 initPos = Vector3.zero;

	private int sign = 1;

	private float countPI = 0.0f;

	private void Awake()
	{
		// The pose saved here is what ShowIt restores before every slide-in.
		if (initRot == Quaternion.identity) {
			initRot = transform.rotation;
		}
		if (initPos == Vector3.zero) {
			initPos = transform.localPosition;
		}
	}

	private void Update()
	{
		if (Step == 0) {
			// SmoothDamp with a 0.17 s smoothing time; e.g. ShowIt(1) starts X at -13, and the
			// drift phase takes over once X is within 0.01 of zero.
			currentX = Mathf.SmoothDamp (currentX, 0f, ref velocity, 0.17f);
			if (Mathf.Abs (currentX) < 0.01f) {
				Step = 1;
				sign=Utils.nbRandomSens();
				currentX = showX;
			}
			Vector3 position = transform.position;
			position.x = currentX;
			transform.position = position;
		} else {
			// countPI advances 2 per second and feeds sine terms of different frequencies; sign
			// flips the whole drift and tilt direction.
			countPI+=Time.deltaTime*2;
			transform.Translate(
				sign*new Vector3(
				0,
				Mathf.Sin(countPI*0.25f)/700f+
				Mathf.Sin(countPI*0.4f)/750.0f,
				0));
			
			transform.Rotate(
				sign*new Vector3(
				Mathf.Sin(countPI*0.6f)/40.0f + Mathf.Sin(countPI*0.4f)/50.0f,
				0,
				Mathf.Sin(countPI*1)/40.0f + Mathf.Sin(countPI*0.85f)/45.0f
				));
		}
	}
	
	public void ShowIt(int sens)
	{
		transform.rotation = initRot;
		transform.localPosition = initPos;
		
		Sens = sens;
		this.gameObject.SetActive (true);
		currentX = -hideX * Sens;
		Step = 0;
	}
	
	public void HideIt(int sens)
	{
		this.gameObject.SetActive (false);
	}
}
