using UnityEngine;

/// <summary>
/// The shine that marks a finished step or a new screen.
/// </summary>
public class EmitShineParticles : MonoBehaviour {

	public static EmitShineParticles Instance;

	void Awake () {
		Instance = this;
	}

	public void EmitTheParticles () {
		GetComponent<ParticleEmitter> ().Emit ();
	}

}
