// Plays the engine's part: builds the scene a scene file would hold, runs frames, prints results.
using System.Linq;
using UnityEngine;

public static class Program {
	/// <summary>
	/// Each call makes a new GameObject with that name, which registers itself in GameObject.all,
	/// and attaches one T to it.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

	public static void Scene () {
		Add<GameEngine>("GameEngine").foamSpeed = new Vector2(4, 0);
		Add<Renderer>("Water").gameObject.AddComponent<WaterAnim>();
		Add<Renderer>("Skin").gameObject.AddComponent<SkinFix>().tex = new Texture { name = "skin" };
		Add<SpawnPointHandler>("Spawn").transform.position = new Vector3(2, 0, 5);
		Add<BlueShader>("Panel");
		Transition transition = Add<Transition>("Transition");
		transition.gameObject.AddComponent<AudioSource>();
		for (int i = 0; i < 3; i++) {
			// The three Foam renderers sit under the Transition, so its GetComponentsInChildren
			// call below returns exactly these three.
			Add<Renderer>("Foam").transform.parent = transition.transform;
		}
		Add<Loader>("Loader");
	}

	/// <summary>
	/// Returns the component from the first object with this name; for a missing name
	/// GameObject.Find gives null and this throws.
	/// </summary>
	public static T Find<T> (string name) => GameObject.Find(name).GetComponent<T>();

	public static void Run (int frames) {
		// Each frame is 0.1 s before Time.timeScale, so three frames advance 0.3 s at scale 1.
		for (int i = 0; i < frames; i++) Engine.Frame(0.1f);
	}

	static void Main () {
		Scene();
		BlueShader panel = Find<BlueShader>("Panel");
		// Renderer.material makes the renderer's own copy once and keeps returning it, so this
		// reference sees later offset changes.
		Material water = Find<Renderer>("Water").material;
		Transition transition = Find<Transition>("Transition");
		Renderer[] foam = transition.GetComponentsInChildren<Renderer>();
		// This first frame calls every Start before any Update.
		Run(1);
		Debug.Log($"level {Application.loadedLevelName}, time scale {Time.timeScale}");
		panel.show();
		Run(3);
		Debug.Log("panel shown: " + panel.transform.localScale);
		panel.hide();
		Run(3);
		Debug.Log("panel hidden: " + panel.transform.localScale);
		Debug.Log($"water: {water.GetTextureOffset("_MainTex").x}, {water.GetTextureOffset("_BumpMap").x}");
		Debug.Log("skin: " + Find<Renderer>("Skin").material.GetTexture("_MainTex").name);
		Engine.DrawGizmos();
		Debug.Log("icon: " + Gizmos.drawn[0]);
		// The foam count is logged after seven frames (0.7 s), then after 35 more (3.5 s) together
		// with the level.
		transition.AnimIn("level1");
		Run(7);
		Debug.Log("foam shown: " + foam.Count(r => r.enabled));
		Run(35);
		Debug.Log($"level {Application.loadedLevelName}, foam shown: {foam.Count(r => r.enabled)}");
	}
}
