// A small working stand-in for iTween, which no registry serves: only what BlueShader calls.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {
	public enum EaseType { easeInQuad, easeOutQuad }
	Hashtable args;
	Vector3 from;
	float elapsed;

	public static Hashtable Hash (params object[] args) {
		Hashtable hash = new();
		for (int i = 0; i < args.Length; i += 2) hash[args[i]] = args[i + 1];
		return hash;
	}
	/// <summary>
	/// Only time, easetype and scale are read; iTween also honours keys like delay and oncomplete.
	/// </summary>
	public static void ScaleTo (GameObject target, Hashtable args) {
		iTween tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		tween.args = args;
		tween.from = target.transform.localScale;
		tween.elapsed = 0;
	}
	void Update () {
		float time = (float)args["time"];
		if (elapsed >= time) return;
		elapsed += Time.deltaTime;
		float t = System.Math.Min(elapsed / time, 1);
		float e = (EaseType)args["easetype"] == EaseType.easeInQuad ? t * t : 1 - (1 - t) * (1 - t);
		Vector3 to = (Vector3)args["scale"];
		transform.localScale = new(from.x * (1 - e) + to.x * e, from.y * (1 - e) + to.y * e, from.z * (1 - e) + to.z * e);
	}
}
