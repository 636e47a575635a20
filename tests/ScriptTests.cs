/*
 * Checks the scene's scripts against the stub engine. Before each test the constructor empties
 * GameObject.all and rebuilds the scene. Each test then runs 0.1 s frames and asserts on the
 * loaded level, materials, gizmos, panel scale or the transition. Time, the level name and
 * Gizmos.drawn are static and are not cleared, so they carry over between tests.
 */
using UnityEngine;
using Xunit;
using static Program;

// One class, as the stand-in's state is static.
public class ScriptTests {
	public ScriptTests () {
		GameObject.all.Clear();
		Scene();
	}

	[Fact]
	public void LoaderOpensMenuUnpaused () {
		// At time scale 0 the frame's deltaTime is 0, so the later check shows a Start call set
		// the scale back to 1.
		Time.timeScale = 0;
		Run(1);
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
		Assert.NotNull(Find<Loader>("Loader"));
	}

	[Fact]
	public void SkinFixTexturesOwnMaterialOnly () {
		Renderer skin = Find<Renderer>("Skin");
		// This is captured before any frame, because reading material replaces sharedMaterial with
		// the copy, and the original is needed for the null check.
		Material shared = skin.sharedMaterial;
		Run(1);
		Assert.NotNull(skin.material.GetTexture("_MainTex"));
		Assert.Null(shared.GetTexture("_MainTex"));
	}

	[Fact]
	public void SpawnPointDrawsIcon () {
		Engine.DrawGizmos();
		Assert.Contains((new Vector3(2, 0, 5), "spawn.png"), Gizmos.drawn);
	}

	[Fact]
	public void PanelGrowsAndShrinks () {
		BlueShader panel = Find<BlueShader>("Panel");
		Run(1);
		Assert.Equal(new Vector3(0, 0, 0), panel.transform.localScale);
		panel.show();
		Run(3);
		Assert.Equal(new Vector3(1, 1, 1), panel.transform.localScale);
		panel.hide();
		Run(3);
		Assert.Equal(new Vector3(0, 0, 0), panel.transform.localScale);
	}

	[Fact]
	public void WaterScrollsEachFrame () {
		Material water = Find<Renderer>("Water").material;
		Run(2);
		Assert.Equal(0.201f, water.GetTextureOffset("_MainTex").x, 5);
		Assert.Equal(0.201f, water.GetTextureOffset("_BumpMap").x, 5);
	}

	[Fact]
	public void TransitionCoversLoadsOnceAndUncovers () {
		Transition transition = Find<Transition>("Transition");
		Renderer[] foam = transition.GetComponentsInChildren<Renderer>();
		Run(1);
		transition.AnimIn("level2");
		Assert.True(Find<AudioSource>("Transition").isPlaying);
		Run(7);
		Assert.All(foam, r => Assert.True(r.enabled));
		Run(6);
		Assert.Equal("level2", Application.loadedLevelName);
		// A second LoadLevel would remove this unkept object, so its presence after 20 more frames
		// shows that the level loaded only once.
		GameObject marker = new GameObject("Marker");
		Run(20);
		Assert.All(foam, r => Assert.True(!r.enabled && GameObject.all.Contains(r.gameObject)));
		Assert.Contains(marker, GameObject.all);
	}
}
