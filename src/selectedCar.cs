using UnityEngine;

public class selectedCar : MonoBehaviour 
{
	public GameObject yellowBus;
	public GameObject greenBus;

	// Use this for initialization
	void Start () 
	{
		// GetInt gives 0 for a missing key, and unknown values also fall back to the yellow bus.
		switch (PlayerPrefs.GetInt ("selectCar")) 
		{

		case 0:

			yellowBus.SetActive (true);
			greenBus.SetActive (false);

			break;


		case 1:

			yellowBus.SetActive (false);
			greenBus.SetActive (true);
			break;


		default:
			yellowBus.SetActive (true);
			greenBus.SetActive (false);
			break;

		}
	}

	// Update is called once per frame
	void Update () 
	{
		
	}
}
