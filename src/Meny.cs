/*
 * Once the Play button is pressed, each frame slides the flags, crown and mouth toward fixed
 * positions. On the first such frame it starts coroutines that light fire1 to fire18, play a clip,
 * turn the fires off after 2.3 seconds and load SuperScene after 3 seconds.
 */
using UnityEngine;
using System.Collections;

public class Meny : MonoBehaviour {

		
	public GameObject flags;
	public GameObject crown;
	public GameObject mouth;
	public bool lerpThisShit;
	public int counter;
	public bool FireAnimationDone;

    public AudioClip clip;


	public Meny() {
		counter = 1;
	}



	
	
	
    public virtual void Update() {

		if (lerpThisShit) {
			// A Lerp factor scaled by deltaTime covers a share of the remaining distance each
			// frame, so the objects slow as they near their targets.
			flags.transform.position = Vector3.Lerp(flags.transform.position, new Vector3(2.474386f, -20.00916f, -2.436593f), Time.deltaTime * 0.9f); 
			crown.transform.position = Vector3.Lerp(crown.transform.position, new Vector3(8.745549f, 1.796722f, 2.061807f), Time.deltaTime * 2); 
			mouth.transform.position = Vector3.Lerp(mouth.transform.position, new Vector3(10.24844f, 0.7831723f, 1.917729f), Time.deltaTime * 2); 
			
			// The flag makes this block run once, so the coroutines and the sound start only on
			// the first frame after Play.
			if(FireAnimationDone == false) {
				StartCoroutine(TurnFireOn(0));
				audio.PlayOneShot(clip);	
				StartCoroutine(TurnFireOff(2.3f));
				FireAnimationDone = true;
				StartCoroutine(LoadLevel(3));
			}

		}
    }
	
	 public virtual IEnumerator TurnFireOn (float delay) {
	
		yield return new WaitForSeconds(delay);
		
		 // This local counter hides the field, so the field that TurnFireOff counts with is not
		 // touched here.
		 int counter = 1;
		while (counter <= 18) {
				
				Debug.Log(counter);
				GameObject fire = GameObject.Find("fire" + counter); //Find by object name
				fire.particleSystem.enableEmission = true;
				counter++;
		
		}
		counter = 1;
		
	}
	
	
	 public virtual IEnumerator TurnFireOff (float delay) {
		 
		 yield return new WaitForSeconds(delay);
		 
		 // This loop counts with the field, starting at its value of 1 and setting it back to 1
		 // when done.
		 while (counter <= 18) {
				
				Debug.Log(counter);
				GameObject fire = GameObject.Find("fire" + counter); //Find by object name
				fire.particleSystem.enableEmission = false;
				counter++;
		
		}
		counter = 1;
	 }
	 
	 public virtual IEnumerator LoadLevel (float delay) {
		 
		 yield return new WaitForSeconds(delay);
		
		Debug.Log("load level now!");
		Application.LoadLevel("SuperScene"); //Load SuperScene
		
	 }

	
	
	
    public virtual void OnGUI() {
			// The button sets a flag that Update reads.
			if (GUI.Button(new Rect(20,40,80,20), "Play")) {
				lerpThisShit = true;
			}
    }
}
