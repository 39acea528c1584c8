/*
 * On Awake, limits Unity to one per-pixel light and destroys each GameObject listed in
 * allGameObject, removing them as the scene starts.
 */
using UnityEngine;

public class DetailShow : MonoBehaviour
{
	public GameObject[] allGameObject;
	
	private Terrain myTerrain;
	private Transform watterEffect;
	private GameObject myOmbre;
	private GameObject myTerrainObj;
	private Transform lightEffect;
	private Ombre myOmbreScript;
	
    private void Awake()
    {
		QualitySettings.pixelLightCount = 1;
		hideDetail();
	}
	
	public void hideDetail() {
		foreach(GameObject obj in allGameObject) {
			Destroy(obj);
		}
	}
}
