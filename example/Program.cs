// Does Unity's part: sets a screen size, builds one scene that holds every script, runs three
// seconds of frames and prints the GUI of the last frame, then the promotion that Config holds.
// The optional argument is the promotion feed's address.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

// Layout ratios follow from this size: Config.WidthRatio is 1280/1024 = 1.25 and HeightRatio is
// 720/768 = 0.9375.
Screen.width = 1280;
Screen.height = 720;
// Using Config runs its initializers by this point at the latest, so NOADS and UNLOCKLASTLEVEL are
// read here from PlayerPrefs.txt in the working directory.
Config.DEBUG = true;

GameObject camera = new GameObject("Camera");
// AddComponent only attaches a script; none runs until the first EngineLoop.Step, which calls
// Awake and then Start.
camera.AddComponent<Menu>();
camera.AddComponent<Menutest>();
camera.AddComponent<CreditText>();
camera.AddComponent<RetourButton>();
SimpleDiag diag = camera.AddComponent<SimpleDiag>();
new GameObject("BatchUnityPlugin").AddComponent<BatchModule>();
new GameObject("Ads").AddComponent<AdmobController>();
IASPerso ias = new GameObject("IAS").AddComponent<IASPerso>();
// Set before the first frame runs any script.
if (args.Length > 0) {
	ias.cURL = args[0];
}

GameObject aircraft = new GameObject("Aircraft");
aircraft.AddComponent<AircraftPhysics>().GearON = true;
aircraft.AddComponent<AircraftChange>();
GameObject gearLight = new GameObject("GearLight");
gearLight.transform.parent = aircraft.transform;
gearLight.AddComponent<Light>();
gearLight.AddComponent<Halo>();
gearLight.AddComponent<LightWarning>();
GameObject shadow = new GameObject("Shadow");
shadow.AddComponent<Ombre>();
shadow.AddComponent<BlobProjector>().Target = aircraft.transform;
new GameObject("Radar").AddComponent<RotateRadar>();
new GameObject("PropellerX").AddComponent<RotateX>();
new GameObject("PropellerY").AddComponent<RotateY>();
new GameObject("PropellerZ").AddComponent<RotateZ>();

Beacon beacon = new GameObject("Beacon").AddComponent<Beacon>();
beacon.maxY = 30;
// The rings sit at local heights 0, 10 and 20 under the beacon, inside its maxY of 30.
for (int i = 0; i < 3; i++) {
	GameObject ring = new GameObject("Ring");
	ring.transform.parent = beacon.transform;
	ring.transform.localPosition = new Vector3(0, i * 10, 0);
	ring.AddComponent<BeaconRing>();
}
Clignote warning = new GameObject("Warning").AddComponent<Clignote>();
warning.colorWarn = Color.red;
for (int i = 0; i < 2; i++) {
	GameObject part = new GameObject("WarningPart");
	part.transform.parent = warning.transform;
	part.AddComponent<Renderer>();
}
GameObject cloud = new GameObject("Cloud");
cloud.AddComponent<GUITexture>();
cloud.AddComponent<Cloud>().initSizeY = 100;
new GameObject("Detail").AddComponent<DetailShow>().allGameObject = new[] { new GameObject("Tree"), new GameObject("Water") };

// Frames 1 to 59 draw into nothing, so only the last frame's GUI reaches the console.
GUI.output = TextWriter.Null;
// Sixty frames of 0.05 s make 3 s of game time. The 50 ms sleep keeps real time in step, so
// downloads that coroutines wait on have time to finish.
for (int frame = 1; frame <= 60; frame++) {
	if (frame == 2) {
		diag.showDialog(2);
	}
	if (frame == 60) {
		Console.WriteLine("GUI of the last frame:");
		GUI.output = null;
	}
	EngineLoop.Step(0.05f);
	Thread.Sleep(50);
}

// Any field the feed has not filled by now is null and prints as empty text.
Console.WriteLine("Promotion: " + Config.ias_line1 + " / " + Config.ias_line2 + " / " + Config.ias_line3);
Console.WriteLine("Links: " + Config.ias_url1 + " " + Config.ias_url2 + " " + Config.ias_url3);
