/*
 * Checks the flight-scene scripts by putting each on its own objects and stepping frames with a
 * chosen time step. The resulting transforms, colours, flags and GUI inset are compared with
 * values worked out from that step.
 */
using UnityEngine;
using Xunit;

public class FlightTests : SceneTest
{
	[Fact]
	public void Beacon_MovesItsRingsDownAndWrapsThemByTheRange()
	{
		Beacon beacon = Add<Beacon>("Beacon");
		beacon.Speed = 10;
		beacon.maxY = 30;
		Transform low = Ring(beacon, 5);
		Transform high = Ring(beacon, 25);
		// Each frame moves every ring down by Speed × dt = 10 × 0.5 = 5, so low goes from 5 to 0
		// and high from 25 to 20.
		Run(1, 0.5f);
		Assert.Equal(0, low.position.y, 3);
		Assert.Equal(20, high.position.y, 3);
		// Low would reach −5, below 0, so it is moved up by maxY to 25, while high simply drops to
		// 15. Low staying at 0 on the first frame shows the wrap happens only below 0.
		Run(1, 0.5f);
		Assert.Equal(25, low.position.y, 3);
		Assert.Equal(15, high.position.y, 3);
	}

	private static Transform Ring(Beacon beacon, float y)
	{
		BeaconRing ring = Add<BeaconRing>("Ring");
		ring.transform.parent = beacon.transform;
		ring.transform.localPosition = new Vector3(0, y, 0);
		return ring.transform;
	}

	[Fact]
	public void BlobProjector_Stays50AboveItsTargetAndTakesItsYawOnly()
	{
		Transform target = new GameObject("Aircraft").transform;
		target.position = new Vector3(3, 4, 5);
		target.eulerAngles = new Vector3(10, 45, 20);
		BlobProjector blob = Add<BlobProjector>("Shadow");
		blob.Target = target;
		blob.transform.eulerAngles = new Vector3(90, 0, 0);
		Run(1);
		// The shadow ends up 50 above the target's y of 4. It takes the target's yaw of 45 but
		// neither its pitch of 10 nor its roll of 20.
		Assert.Equal(new Vector3(3, 54, 5), blob.transform.position);
		Assert.Equal(new Vector3(90, 45, 0), blob.transform.eulerAngles);
	}

	[Fact]
	public void Clignote_ShowsTheWarningFor1sThenWhiteFor06sUntilStopped()
	{
		Clignote warning = Add<Clignote>("Warning");
		warning.colorWarn = Color.red;
		Renderer part = Add<Renderer>("Part");
		part.transform.parent = warning.transform;
		// Four frames of 0.25 s bring game time to 1.0 s.
		Run(4, 0.25f);
		Assert.Equal(Color.red, part.material.color);
		Run(1, 0.25f);
		Assert.Equal(Color.white, part.material.color);
		Run(2, 0.25f);
		Assert.Equal(Color.white, part.material.color);
		Run(1, 0.25f);
		Assert.Equal(Color.red, part.material.color);

		warning.setWarning(false);
		// Twelve frames are 3 s, enough for any cycle, yet the parts stay white once the warning
		// is off.
		Run(12, 0.25f);
		Assert.Equal(Color.white, part.material.color);
	}

	[Fact]
	public void Cloud_ScrollsLeftAtItsSpeedAndWrapsToTheRightEdge()
	{
		GameObject cloud = new GameObject("Cloud");
		GUITexture texture = cloud.AddComponent<GUITexture>();
		Cloud script = cloud.AddComponent<Cloud>();
		script.initSizeY = 100;
		script.Speed = 1000;
		// One second at speed 1000 moves the inset's x from 0 to −1000, with the width set to
		// Screen.width.
		Run(1, 1);
		Assert.Equal(new Rect(-1000, 648, 1024, 100), texture.pixelInset);
		Run(1, 1);
		// Moving a further 1000 would carry x past the left edge, so it is put back at the right
		// edge, 1024.
		Assert.Equal(1024, texture.pixelInset.x);
	}

	[Fact]
	public void DetailShow_RemovesItsObjectsAndKeepsOnePixelLight()
	{
		QualitySettings.pixelLightCount = 4;
		Add<DetailShow>("Detail").allGameObject = new[] { new GameObject("Tree"), new GameObject("Water") };
		Run(1);
		// GameObject.Find skips inactive objects, and destroyed ones are gone at the frame's end,
		// so either kind of removal passes.
		Assert.Null(GameObject.Find("Tree"));
		Assert.Null(GameObject.Find("Water"));
		Assert.Equal(1, QualitySettings.pixelLightCount);
	}

	[Fact]
	public void LightWarning_BlinksLightAndHaloOnlyWhileTheGearIsOn()
	{
		AircraftPhysics aircraft = Add<AircraftPhysics>("Aircraft");
		GameObject lamp = new GameObject("Lamp");
		Light light = lamp.AddComponent<Light>();
		Halo halo = lamp.AddComponent<Halo>();
		lamp.AddComponent<LightWarning>();
		// The gear is off, so both stay disabled.
		Run(3, 0.25f);
		Assert.False(light.enabled || halo.enabled);

		aircraft.GearON = true;
		Run(1, 0.25f);
		Assert.True(light.enabled && halo.enabled);
		// After the gear is switched on, the light stays on through three 0.25 s frames and goes
		// off on the fourth.
		Run(2, 0.25f);
		Assert.True(light.enabled);
		Run(1, 0.25f);
		Assert.False(light.enabled || halo.enabled);
	}

	[Fact]
	public void AircraftChange_SlidesInFromTheSideThenSwaysAndHides()
	{
		AircraftChange plane = Add<AircraftChange>("Aircraft");
		Run(1);
		plane.ShowIt(1);
		Assert.Equal(-13, plane.currentX);
		Run(1);
		Assert.InRange(plane.transform.position.x, -12.99f, -0.01f);
		Run(100);
		Assert.Equal(1, plane.Step);
		Assert.Equal(0, plane.transform.position.x);
		Assert.NotEqual(Vector3.zero, plane.transform.eulerAngles);

		plane.HideIt(1);
		// No frame runs after HideIt, so the object must already be inactive for Find to miss it.
		Assert.Null(GameObject.Find("Aircraft"));
	}

	[Fact]
	public void Rotators_TurnAtTheirSpeeds()
	{
		Transform radar = Add<RotateRadar>("Radar").transform;
		Transform x = Add<RotateX>("X").transform;
		Transform y = Add<RotateY>("Y").transform;
		Transform z = Add<RotateZ>("Z").transform;
		Run(1, 0.5f);
		// With dt = 0.5, these angles mean 300°/s for the radar, 400°/s for X, 500°/s for Y and
		// 400°/s for Z.
		Assert.Equal(new Vector3(0, 150, 0), radar.eulerAngles);
		Assert.Equal(new Vector3(200, 0, 0), x.eulerAngles);
		Assert.Equal(new Vector3(0, 250, 0), y.eulerAngles);
		Assert.Equal(new Vector3(0, 0, 200), z.eulerAngles);
	}
}
