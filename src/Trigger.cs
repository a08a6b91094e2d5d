/*
 * Plays a sound the first time a collider enters this trigger, and the triggered flag blocks any
 * repeats.
 */
using UnityEngine;

public class Trigger : MonoBehaviour {

	
	public AudioClip clip;	
	
	
	
	
	
    public bool triggered;
	
	
	
	
	
	
	
    public virtual void Start() {
		triggered = false;
    }
	
	
	
	
	
    public virtual void OnTriggerEnter(Collider other) {
		
		if (triggered == false) {
			triggered = true;
			audio.PlayOneShot(clip);	
		}
    
	}
}
