using UnityEngine;

/// <summary>
/// The aircraft's state, on the "Aircraft" object; LightWarning reads GearON.
/// </summary>
public class AircraftPhysics : MonoBehaviour
{
	public bool GearON;
}
