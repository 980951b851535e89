/*
 * Turns this trigger into a parking zone: while a collider named "CarBody" stays inside, a UI fill
 * image grows, and leaving resets it. Awake starts the scene in car mode. When the bar first
 * fills, the car's camera and controls give way to the dog's, the car is frozen, and coroutines
 * show the dog and arrow four seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Holoville.HOTween;

public class ParkingScript : MonoBehaviour {

	public GameObject PoliceCar;
	public GameObject DogControls;
	public GameObject CarControls;
	public GameObject Dog;
	public GameObject Arrow;
	public GameObject CarCamera;
	public GameObject DogCamera;
	public GameObject CarTimeBar;
	public GameObject CarControl;
	public GameObject Right;
	public GameObject Accelerate;
	public GameObject Reverse;

	public Image parkingFiller;
	public bool isEntered;
	// Use this for initialization
	void Awake () {
		CarCamera.SetActive (true);
		CarControl.SetActive (true);
		DogControls.SetActive (false);
		Arrow.SetActive (false);
	}

	void Start () {
		// Replaces any Inspector value with the scene object named "ParkingFiller", which the
		// trigger methods then use without a null check.
		parkingFiller = GameObject.Find ("ParkingFiller").GetComponent<Image> ();
		isEntered = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void OnTriggerEnter(Collider other){
	}
	void OnTriggerStay(Collider other) {

		Debug.Log(other.transform.name+" is the car name with transform");
		print (other.collider.name + " is the car name with collider");
		if (other.collider.name == "CarBody") {
			print ("Collider Name Parking:  "+other.collider.name);

		// At 0.3 per second, an empty bar needs about 3.3 seconds of continuous stay to fill.
		parkingFiller.fillAmount += 0.3F * Time.deltaTime; 

		// isEntered limits the mode switch to the first time the bar is full.
		if(parkingFiller.fillAmount >= 1 && isEntered == false){
					isEntered = true;
					CarCamera.SetActive (false);
					CarControl.SetActive(false);
					GameObject.Find("CNControlCamera").GetComponent<Camera>().enabled = true;
					DogCamera.SetActive (true);
					DogControls.SetActive (true);
					Debug.Log (" Dog Controls Active");
					parkingFiller.gameObject.SetActive (false);
					// Making the body kinematic stops physics from moving the car after the
					// switch.
					GameObject.Find("Sport Coupe").rigidbody.isKinematic=true;
					StartCoroutine (DogActive (4));
					StartCoroutine (DogCameraActive(4));
					
				}
			}
		}

	IEnumerator DogActive(float delay){
		yield return new WaitForSeconds (delay);
		Dog.SetActive(true);
		Arrow.SetActive(true);
	}

	IEnumerator DogCameraActive(float delay){
		yield return new WaitForSeconds (delay);

		if (Application.loadedLevelName == "Level2"){

			GameObject.Find("Main Camera").SendMessage("ChangeTargetOfLevel2");

		}

	}
	

	void OnTriggerExit(Collider other)  {
		// Only the reset depends on this check, so progress starts over whenever the car leaves.
		if (other.collider.name == "CarBody")
			parkingFiller.fillAmount = 0;
		Debug.Log(other.transform.name+" is the car name with transform");
	}
}
