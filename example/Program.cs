// The start, playing the engine's part: dotnet run -- LEVEL NAME...
using UnityEngine;
using UnityEngine.UI;

// Builds the objects ParkingScript looks up, fills its GameObject fields by reflection (Dog and
// DogCamera start inactive), runs Awake and Start, then for each argument plays a one-second
// frame, sends a stay or, with a leading '-', an exit trigger for a collider of that name, and
// logs the bar.
Application.loadedLevelName = args[0];
Image filler = new GameObject ("ParkingFiller").AddComponent<Image> ();
new GameObject ("CNControlCamera").AddComponent<Camera> ().enabled = false;
new GameObject ("Sport Coupe").AddComponent<Rigidbody> ();
new GameObject ("Main Camera");
GameObject zone = new GameObject ("Parking");
ParkingScript script = zone.AddComponent<ParkingScript> ();
foreach (var field in typeof (ParkingScript).GetFields ())
	if (field.FieldType == typeof (GameObject))
		field.SetValue (script, new GameObject (field.Name) { activeSelf = field.Name is not ("Dog" or "DogCamera") });
zone.SendMessage ("Awake");
zone.SendMessage ("Start");
foreach (string name in args[1..]) {
	Time.Frame (1);
	zone.SendMessage (name[0] == '-' ? "OnTriggerExit" : "OnTriggerStay", new GameObject (name.TrimStart ('-')).AddComponent<Collider> ());
	Debug.Log (name + " bar: " + filler.fillAmount);
}
// Five more frames let routines whose waits are still pending resume.
for (int frame = 0; frame < 5; frame++)
	Time.Frame (1);
