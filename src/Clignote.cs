/*
 * Flashes every child renderer's material between colorWarn for 1 second and white for 0.6 seconds
 * while isWarning is true. Warn1 reschedules itself with Invoke. setWarning cancels pending
 * invokes before restarting, so a restart does not stack a second loop. Turning the warning off
 * sets white, and the next pending Warn1 then stops at its isWarning check.
 */
using UnityEngine;

public class Clignote : MonoBehaviour
{	
	public Color colorWarn;
	
	public bool isWarning = true;
	
	private Renderer[] allRenderer;
	
	private bool trigger = false;

	private void Start()
	{
		trigger = false;
		allRenderer = GetComponentsInChildren<Renderer>();

		if(isWarning) {
			Warn1();
		}
	}
	
	private void Warn1() {
		if(!isWarning) {
			return;
		}
		
		trigger = !trigger;
		if(trigger) {
			changeColor(colorWarn);
			Invoke("Warn1", 1.0F);
		} else {
			changeColor(Color.white);
			Invoke("Warn1", 0.6F);
		}
	}
	
	public void setWarning(bool iswarn) {
		isWarning = iswarn;
		
		if(isWarning) {
			CancelInvoke();
			Warn1();
		} else {
			changeColor(Color.white);
		}
	}
	
	private void changeColor(Color colorTmp) {
		foreach(Renderer part in allRenderer) {
			part.material.color = colorTmp;
		}
	}
}
