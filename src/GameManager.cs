/*
 * Sets up one play session of a level and handles the in-game menu buttons. Start reads the saved
 * LevelCondition value and activates a level-dependent set of children under prey. It then fills
 * the shared currentCounter, the two counter labels and the timer's total_time from the same
 * missionCount. The public methods are button handlers. They show or hide panels found by child
 * index, freeze or unfreeze play through Time.timeScale, and reapply the saved Sound preference to
 * AudioListener before loading a scene or returning to play. A saved Sound value of 1 means muted
 * wherever it is checked.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameManager : MonoBehaviour {

	/// <summary>
	/// Parent of the spawnable objects. Levels 1 to 7 index up to child 29, so prey needs at least
	/// 30 children when Start runs.
	/// </summary>
	public Transform prey;

	public AudioClip clickButton;
	
	public Sprite soundImage;
	public Sprite muteImage;
	
	/// <summary>
	/// Holds the Image whose overrideSprite is switched between soundImage and muteImage to show
	/// the saved Sound setting.
	/// </summary>
	public Transform sou;
	
	/// <summary>
	/// After any CameraChange call, one of these two is active and the other is inactive.
	/// </summary>
	public GameObject camera1;
	public GameObject camera2;
	
	/// <summary>
	/// Static, so every GameManager shares it and other scripts can read it without a reference.
	/// Start resets it to missionCount each time a scene with this component starts.
	/// </summary>
	public static int currentCounter;
	
	AudioSource aud;
	
	Text current;
	Text total;
	
	Text min;
	
	/// <summary>
	/// Timer component found under the Canvas-tagged object; every branch of Start writes its
	/// total_time.
	/// </summary>
	time_time time;
	
	/// <summary>
	/// Objective count for the chosen level. At the end of Start it is copied into both labels and
	/// into currentCounter.
	/// </summary>
	int missionCount;
	
	/// <summary>
	/// Loading overlay that MainMenu, Restart and SkipLevelYes switch on before leaving the scene.
	/// </summary>
	public GameObject loading;
	// Use this for initialization
	void Awake () {
	
	
	
	 }
	
	/// <summary>
	/// Chooses the level setup from PlayerPrefs LevelCondition. A missing key reads as 0, and 0, 10
	/// or any value outside 1 to 9 falls through to the final else branch with 27 objectives. The
	/// UI lookups run first because every branch writes time.total_time.
	/// </summary>
	void Start () {
	
		print("LevelCondittion " + PlayerPrefs.GetInt("LevelCondition"));
		
		
		
		aud = GetComponent<AudioSource>();
		
		// Relies on the Canvas layout: the tagged object's third child must have a first child
		// carrying time_time. If not, the total_time assignments below throw.
		time = GameObject.FindWithTag("Canvas").transform.GetChild(2).transform.GetChild(0).GetComponent<time_time>();
		
		
		
		
		// Counter labels are found by index under this object's second child: index 0 is current
		// and index 2 is total.
		current = transform.GetChild(1).transform.GetChild(0).GetComponent<Text>();
		total = transform.GetChild(1).transform.GetChild(2).GetComponent<Text>();
		
		min = transform.GetChild(2).transform.GetChild(0).GetComponent<Text>();
		
		
		
		
		//Level 1
		if(PlayerPrefs.GetInt("LevelCondition")==1)
		{
		
		// Random.Range with int arguments excludes the maximum, so this picks 0 to 29. Unparenting
		// the chosen child removes it from prey and shrinks the child count by one, and each
		// following call lowers its upper bound by one to match. No child can be picked twice this
		// way. For example, after child 4 of 30 is removed, old child 5 becomes index 4, and the
		// next range of 0 to 28 covers exactly the 29 that remain.
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		// Level 1 activates five children (ranges 30 down to 26), sets the objective count to 3
		// and sets total_time to 300.
		missionCount = 3;
		time.total_time = 300;

		}
		//Level 2
		else if(PlayerPrefs.GetInt("LevelCondition")==2)
		{
		
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,25);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,24);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,23);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		

		// Level 2: eight picks (30 down to 23), count 5, total_time 300.
		missionCount = 5;
		time.total_time = 300;

		}
		//Level 3
		else if(PlayerPrefs.GetInt("LevelCondition")==3)
		{
		
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,25);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,24);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,23);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,22);
		
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		
		obj = Random.Range(0,21);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		// Level 3: ten picks (30 down to 21), count 8, total_time 300.
		missionCount = 8;
		time.total_time = 300;
		}
		//Level 4
		else if(PlayerPrefs.GetInt("LevelCondition")==4)
		{
		
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,25);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,24);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,23);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,22);
		
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		
		obj = Random.Range(0,21);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);

		
		
		obj = Random.Range(0,20);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,19);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);

		// Level 4: twelve picks (30 down to 19), count 10, total_time 300.
		missionCount = 10;
		time.total_time = 300;

		}
		else if(PlayerPrefs.GetInt("LevelCondition")==5)
		{
		
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,25);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,24);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,23);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,22);

		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		
		obj = Random.Range(0,21);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);

		
		
		obj = Random.Range(0,20);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		
		obj = Random.Range(0,19);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		

		obj = Random.Range(0,18);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		
		obj = Random.Range(0,17);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		
		obj = Random.Range(0,16);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		
		obj = Random.Range(0,15);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,14);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		// Level 5: seventeen picks (30 down to 14), count 12, total_time raised to 350.
		missionCount = 12;
		time.total_time = 350;

		}
		else if(PlayerPrefs.GetInt("LevelCondition")==6)
		{
		
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,25);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,24);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,23);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,22);

		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,21);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,20);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,19);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,18);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,17);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,16);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,15);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,14);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,13);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,12);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,11);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,10);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,9);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);

		// Level 6: twenty-two picks (30 down to 9), count 15, total_time 350.
		missionCount = 15;
		time.total_time = 350;

		}
		else if(PlayerPrefs.GetInt("LevelCondition")==7)
		{
		
		int obj = Random.Range(0,30);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,29);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,28);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		
				
		obj = Random.Range(0,27);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,26);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,25);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,24);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,23);
		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		


		obj = Random.Range(0,22);

		prey.GetChild(obj).gameObject.SetActive(true);
		
		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,21);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);

		
		obj = Random.Range(0,20);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,19);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		

		obj = Random.Range(0,18);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,17);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,16);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,15);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,14);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,13);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,12);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,11);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);	
		
		
		obj = Random.Range(0,10);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,9);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		
		obj = Random.Range(0,8);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		obj = Random.Range(0,7);

		prey.GetChild(obj).gameObject.SetActive(true);

		prey.GetChild(obj).transform.SetParent(null);
		
		// Level 7: twenty-four picks (30 down to 7), count 18, total_time 400.
		missionCount = 18;
		time.total_time = 400;

		}
		else if(PlayerPrefs.GetInt("LevelCondition")==8)
		{
		
		// GetComponentInChildren<Transform> returns prey's own Transform first, and enumerating a
		// Transform yields its direct children. So this loop activates every direct child of prey.
		// Unlike levels 1 to 7, nothing is unparented here.
		foreach(Transform items in prey.GetComponentInChildren<Transform>())
		{
			
			items.gameObject.SetActive(true);
			
		}
		
		missionCount = 21;
		time.total_time = 400;

		}
		else if(PlayerPrefs.GetInt("LevelCondition")==9)
		{
		
		// Same full activation as level 8; only the count of 24 differs.
		foreach(Transform items in prey.GetComponentInChildren<Transform>())
		{
			
			items.gameObject.SetActive(true);
			
		}
		
		missionCount = 24;
		time.total_time = 400;

		}
		else 
		{
		
		// Fallback for level 10 and any unmatched value: full activation, count 27, total_time
		// 400, plus two objects hidden below.
		foreach(Transform items in prey.GetComponentInChildren<Transform>())
		{
			
			items.gameObject.SetActive(true);
			
		}
		
		missionCount = 27;
		time.total_time = 400;
		transform.GetChild(14).transform.GetChild(0).gameObject.SetActive(false);
		// Child 4 is the panel that SkipLevel opens. This branch hides it and also hides the first
		// child of child 14; no other branch does either.
		transform.GetChild(4).gameObject.SetActive(false);

		}
		
		// All three start from missionCount, so current and total show the same number until
		// currentCounter or the label is changed elsewhere.
		total.text = missionCount.ToString();
		current.text = missionCount.ToString();
		currentCounter = missionCount;
		
	}


	/// <summary>
	/// Shows the pause panel (child 15), silences all audio whatever the saved setting, and freezes
	/// scaled time. The sprite still follows the saved preference, so it shows mute when Sound is 1
	/// even though audio is silenced either way.
	/// </summary>
	public void Pause()
	{
	
	transform.GetChild(15).gameObject.SetActive(true);
	AudioListener.pause = true;
	AudioListener.volume =0;
	if(PlayerPrefs.GetInt("Sound")==1)
	{
	sou.GetComponent<Image>().overrideSprite = muteImage;
	}
	else
	{
	sou.GetComponent<Image>().overrideSprite = soundImage;
	}

	// At a timeScale of 0, physics, scaled deltaTime and pending Invoke delays stop. Resume,
	// MainMenu, Restart and both skip answers set it back to 1.
	Time.timeScale = 0;
	}

	/// <summary>
	/// Undoes Pause: it restores timeScale, hides the panel, and reapplies the saved Sound
	/// preference, since Pause silenced audio unconditionally. Click runs last, after audio is
	/// restored, so the click is heard only when sound is on; otherwise the listener volume is 0.
	/// </summary>
	public void Resume()
	{
	Time.timeScale = 1;
	transform.GetChild(15).gameObject.SetActive(false);

	if(PlayerPrefs.GetInt("Sound")==1)
	{

		AudioListener.pause = true;
		AudioListener.volume =0;
	}
	else
	{
		// Any saved value other than 1 is rewritten as 0 here, so after this branch the key holds
		// 0.
		PlayerPrefs.SetInt("Sound", 0);
		AudioListener.pause = false;
		AudioListener.volume =1;
	}
		
		Click();

	}

	/// <summary>
	/// Resets timeScale before loading because Time.timeScale is global and would otherwise carry a
	/// paused value into the next scene. AudioListener pause and volume are global too, so they are
	/// set from the saved preference before the load.
	/// </summary>
	public void MainMenu()
	{
	
	Time.timeScale = 1;
		
	Click();
	loading.SetActive(true);

	if(PlayerPrefs.GetInt("Sound")==1)
	{

		AudioListener.pause = true;
		AudioListener.volume =0;
	}
	else
	{
		PlayerPrefs.SetInt("Sound", 0);
		AudioListener.pause = false;
		AudioListener.volume =1;
	}
		
	Application.LoadLevel("MainMenu");
	}
	
	/// <summary>
	/// Reloads the Level1 scene. LevelCondition is left unchanged, so Start in the new scene builds
	/// the same level number again with fresh random picks.
	/// </summary>
	public void Restart()
	{
	
	Time.timeScale = 1;
		
	Click();
	loading.SetActive(true);

	if(PlayerPrefs.GetInt("Sound")==1)
	{

		AudioListener.pause = true;
		AudioListener.volume =0;
	}
	else
	{
		PlayerPrefs.SetInt("Sound", 0);
		AudioListener.pause = false;
		AudioListener.volume =1;
	}
		
	Application.LoadLevel("Level1");

	}
	
	/// <summary>
	/// Toggles the preference. A value of 1 (muted) becomes 0, with audio on and the sound sprite;
	/// any other value becomes 1, with audio paused and the mute sprite. The change reaches
	/// AudioListener at once, including while the pause panel is open.
	/// </summary>
	public void Sound()
	{
	
	if(PlayerPrefs.GetInt("Sound")==1)
	{

		AudioListener.pause = false;
		AudioListener.volume =1;
		sou.GetComponent<Image>().overrideSprite = soundImage;
		
		PlayerPrefs.SetInt("Sound", 0);
	}
	else
	{
		AudioListener.pause = true;
		AudioListener.volume =0;
	sou.GetComponent<Image>().overrideSprite = muteImage;
	PlayerPrefs.SetInt("Sound", 1);
	}

	}
	

	
	
	/// <summary>
	/// Plays the click through this object's AudioSource. PlayOneShot layers the clip over anything
	/// already playing rather than replacing it.
	/// </summary>
	void Click()
	{
	aud.PlayOneShot(clickButton);
	}
	
	/// <summary>
	/// Opens the skip confirmation panel (child 4) and freezes play and audio, like Pause but
	/// without touching the sound sprite.
	/// </summary>
	public void SkipLevel()
	{
	
	transform.GetChild(4).gameObject.SetActive(true);
	AudioListener.pause = true;
	AudioListener.volume =0;
	Time.timeScale = 0;
	}
	
	/// <summary>
	/// timeScale must be back at 1 before Invoke, because Invoke's delay runs on scaled time and
	/// would never elapse at 0. Condition is written as 3 before the 3-second delay, after which
	/// LoadLevelAfterSkip loads the GameOver scene.
	/// </summary>
	public void SkipLevelYes()
	{
	Click();
	transform.GetChild(4).gameObject.SetActive(false);
	loading.SetActive(true);
	Time.timeScale = 1;
	if(PlayerPrefs.GetInt("Sound")==1)
	{

		AudioListener.pause = true;
		AudioListener.volume =0;
	}
	else
	{
		PlayerPrefs.SetInt("Sound", 0);
		AudioListener.pause = false;
		AudioListener.volume =1;
	}
	
	
	PlayerPrefs.SetInt("Condition", 3);
	Invoke("LoadLevelAfterSkip",3);
	}
	
	/// <summary>
	/// Closes the skip panel and resumes play, reapplying the saved Sound preference in the same
	/// way as Resume.
	/// </summary>
	public void SkipLevelNo()
	{
	Time.timeScale = 1;
	transform.GetChild(4).gameObject.SetActive(false);
	if(PlayerPrefs.GetInt("Sound")==1)
	{

		AudioListener.pause = true;
		AudioListener.volume =0;
	}
	else
	{
		PlayerPrefs.SetInt("Sound", 0);
		AudioListener.pause = false;
		AudioListener.volume =1;
	}
	
	Click();
	}
	
	void LoadLevelAfterSkip()
	{
	Application.LoadLevel("GameOver");
	}
	
	/// <summary>
	/// activeInHierarchy is false when camera1 or any of its parents is inactive. In that case
	/// camera1 is switched on and camera2 off; otherwise the two swap.
	/// </summary>
	public void CameraChange()
	{
	
	if(camera1.activeInHierarchy)
	{
		camera1.SetActive(false);
		camera2.SetActive(true);
	}
	else
	{
		camera2.SetActive(false);
		camera1.SetActive(true);
	}
	}
}
