/*
 * Drives a two-entry bus picker. A static index, changed by the next and previous buttons, decides
 * each frame which bus model is shown and what the price label reads. The select button stores the
 * chosen index under "selectCar". The coin balance ("TotalCoins") and ownership of the second bus
 * ("Car1") are kept in PlayerPrefs, so they persist between runs and are re-read before each
 * purchase check. A successful select hides the picker and restores the main menu objects.
 */
using UnityEngine.UI;
using UnityEngine;

public class mainMenuController : MonoBehaviour
{
	public GameObject yellowBus;
	public GameObject greenBus;

	public GameObject stageCube;
	public GameObject mainMenu;
	public GameObject starHolder;
	public GameObject coinsBar;

	public GameObject carSelectionMenu;
	public GUITexture mainBG;
	public GameObject menu;
	public GameObject stage;
	public GameObject store;
	public GameObject cube;

	public Text insufficient;

	public float totalCoins1;
	public GUIText totalCoinsText;

	public Text priceText;
	int rotationSpeed = 30;

	/// <summary>
	/// Static, so the picked index outlives this component and is shared by every instance. It
	/// stays between 0 and 1 because the next and previous buttons clamp it.
	/// </summary>
	static int counter = 0;
	public GameObject levelRoot;
	public GameObject PlayMenuRoot;

	public GameObject playbtn;
	public GameObject helpbtn;

	void Start ()
	{

		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		levelRoot.SetActive (false);
		PlayMenuRoot.SetActive (true);

		insufficient.text = string.Empty;
	
		// Yields 0 when no balance was ever saved, and the write-back makes sure the key exists
		// afterwards.
		totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
		PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);

		PlayerPrefs.GetString ("Car1");
		PlayerPrefs.GetString ("Car2");
		PlayerPrefs.GetString ("Car3");
		PlayerPrefs.GetString ("Car4");
		PlayerPrefs.GetString ("Car5");
	}

	void Awake()
	{
	}

	void Update ()
	{

		PlayerPrefs.SetInt ("FirstTime",1);

		if (Input.GetKeyDown (KeyCode.B))
		{
			totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
			totalCoins1 += 1000f;
			PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
			totalCoinsText.text = string.Empty + totalCoins1;
		}

		if (Input.GetKeyDown (KeyCode.E)) 
		{
			PlayerPrefs.DeleteAll();
		}



		// Runs every frame, so the visible bus and price label follow counter changes without the
		// buttons having to update them.
		switch (counter) 
		{

		case 0:
			priceText.text = "GIFT";
			yellowBus.SetActive (true);
			greenBus.SetActive (false);
			break;



		case 1:

			yellowBus.SetActive (false);
			greenBus.SetActive (true);
			
			// The second bus counts as owned only when "Car1" holds the marker string. Until then
			// its 10000 price is shown.
			if (PlayerPrefs.GetString ("Car1") != "selectCar1") 
			{
				priceText.text = "10000";
			}

			if (PlayerPrefs.GetString ("Car1") == "selectCar1") 
			{
				priceText.text = "SELECT";
			}

			break;

		}

	
		if ( gameObject != null)
		{
			
			// Multiplying by deltaTime makes the turn 30 degrees per second, whatever the frame
			// rate.
			stageCube.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			yellowBus.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
			greenBus.transform.Rotate (Vector3.up * rotationSpeed * Time.deltaTime);
		}
	}



	public void storeButtonMethod()
	{

		carSelectionMenu.SetActive (true);
		mainMenu.SetActive (false);
		starHolder.SetActive (false);
		
	}

	public void nextButtonMethod()
	{
		if (counter < 1) 
		{
			counter = counter + 1;

			insufficient.text = string.Empty;
		}
	}

	public void previousButtonMethod()
	{

		if (counter > 0) 
		{
			counter = counter - 1;

			insufficient.text = string.Empty;
		}
	}

	public void selectButtonMethod()
	{
		//Attach to UI Button

		totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
		totalCoinsText.text = string.Empty + totalCoins1;
		PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);

		//check for the Car it has been set to
		int i = PlayerPrefs.GetInt ("selectCar");

		// Case 0 is the free bus and is always selectable, because a stored balance is never
		// negative.
		switch (counter) 
		{

		case 0:

			if (totalCoins1 >= 0.0f)
			{
				PlayerPrefs.SetInt ("selectCar", 0);
			}

		
			carSelectionMenu.SetActive (false);
			mainMenu.SetActive (true);
			starHolder.SetActive (true);
			goToHome();
			mainBG.enabled = true;
			menu.SetActive (true);
			stage.SetActive (true);
			store.SetActive (true);
			cube.SetActive (true);
			playbtn.SetActive (true);
			helpbtn.SetActive (true);



			break;


		case 1:


			if (PlayerPrefs.GetString ("Car1") == "selectCar1")
			{
				PlayerPrefs.SetInt ("selectCar", 1);

				carSelectionMenu.SetActive (false);
				mainMenu.SetActive (true);

				starHolder.SetActive (true);
				goToHome();
				mainBG.enabled = true;
				menu.SetActive (true);
				stage.SetActive (true);
				store.SetActive (true);
				cube.SetActive (true);
				playbtn.SetActive (true);
				helpbtn.SetActive (true);
			}



			// For example, with 12000 coins and the bus not owned, 10000 is taken, leaving 2000,
			// and "Car1" is marked owned. If the bus is already owned, the block above has set
			// selectCar to 1, so this charge is skipped.
			if (totalCoins1 >= 10000.0f)
			{
				if (PlayerPrefs.GetInt ("selectCar") != 1) {
					totalCoins1 = PlayerPrefs.GetFloat ("TotalCoins");
					totalCoins1 = totalCoins1 - 10000.0f;
					PlayerPrefs.SetFloat ("TotalCoins", totalCoins1);
					totalCoinsText.text = string.Empty + totalCoins1;


					PlayerPrefs.SetInt ("selectCar", 1);
		

					PlayerPrefs.SetString ("Car1", "selectCar1");

					carSelectionMenu.SetActive (false);
					mainMenu.SetActive (true);

					starHolder.SetActive (true);

					mainBG.enabled = true;
					menu.SetActive (true);
					stage.SetActive (true);
					store.SetActive (true);
					cube.SetActive (true);
					playbtn.SetActive (true);
					helpbtn.SetActive (true);


				} 

			}

			// Checked after the purchase, so a balance that has just dropped below 10000 shows no
			// message, since "Car1" is now marked owned.
			if(totalCoins1 < 10000.0f && PlayerPrefs.GetString("Car1") != "selectCar1")
			{
				insufficient.text = "Insufficient Credit";
			}

			break;

		}
	}

	/// <summary>
	/// Hides the level view and shows the play menu, the same state Start sets up.
	/// </summary>
	void goToHome()
	{
		levelRoot.SetActive (false);
		PlayMenuRoot.SetActive (true);
	}
}
