/*
 * Empty marker component; Beacon finds the objects to scroll by looking for it among its children.
 */
using UnityEngine;

public class BeaconRing : MonoBehaviour
{
	
}
