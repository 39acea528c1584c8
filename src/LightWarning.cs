/*
 * Blinks this object's light and its Halo while the aircraft's gear is down, on for TimeOn seconds
 * and off for TimeOff (0.7 s and 0.2 s by default). The timer resets at each switch. With the gear
 * up, the light is forced off every frame.
 */
using UnityEngine;

public class LightWarning : MonoBehaviour
{
	public float TimeOn = 0.7f;
	public float TimeOff = 0.2f;
	
	private float count;
	private Light myLight;
	private Behaviour myHalo;
	
	private AircraftPhysics MyAircraftP;
	
	private void Start () {
		// Looked up once by object name, so the aircraft must exist with an AircraftPhysics
		// component when Start runs.
		MyAircraftP = (AircraftPhysics)GameObject.Find("Aircraft").GetComponent(typeof(AircraftPhysics));
		
		myLight = light;
		myHalo = (Behaviour)GetComponent("Halo");
		
		count = 0;
	}
	
	private void Update () {
		if(MyAircraftP.GearON) {
			// on compte 
			count+=Time.deltaTime;
			
			// on regarde si on doit eteindre ou allumer la led
			if(myLight.enabled && count>=TimeOn) {
				TurnOff();
			} else if(!myLight.enabled && count>=TimeOff) {
				TurnOn();
			}
		} else {
			TurnOff();
		}
	}
	
	private void TurnOff() {
		count = 0;
		myLight.enabled = false;
		myHalo.enabled = false;
	}
	
	private void TurnOn() {
		count = 0;
		myLight.enabled = true;
		myHalo.enabled = true;
	}
}
