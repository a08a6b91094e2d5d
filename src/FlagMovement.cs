/*
 * Switches off the emitters on objects fire1 to fire15, then moves this object to a fixed point
 * once ten seconds have passed.
 */
using UnityEngine;

public class FlagMovement : MonoBehaviour {

	public int counter;
	
	public FlagMovement() {
		counter = 1;
	}



	
	
    public virtual void Start() {

    }
    
	
	
    public virtual void Update() {
        Debug.Log(counter);
		// The counter field keeps its value, so this loop runs only on the first Update.
		while (counter < 16) {
			Debug.Log(counter);
			GameObject fire = GameObject.Find("fire" + counter);
			fire.particleEmitter.emit = false; 
			counter++;
		}

		transform.position = Vector3.Lerp(transform.position, new Vector3(2.474386f, -20.05149f, -2.436593f), Time.time - 10); 
    }
}
