/*
 * Runs the main screen and the round cycle. OnMouseUpAsButton switches on the name of the object
 * it is attached to, so every button, shop item and hidden tap target shares this script and its
 * static state. Start loads saved progress and lays out the menu. Each frame, Update rechecks the
 * selected style and Hiding slides the menu pieces and camera between the menu and play layouts. A
 * round starts only with an unlocked style and ends on a trigger contact; Loosing then pays coins,
 * shows a message and restores the menu after two seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class Game : MonoBehaviour {
	// изменяемые
	public const string adsString = "ca-app-pub-0000000000000000/0000000000";
	/// <summary>
	/// Set by OnApplicationFocus and OnApplicationPause; while it is true during a round, Update
	/// keeps opening the pause menu.
	/// </summary>
	bool isPaused = false;
	/// <summary>
	/// Counts taps on the object named "Me (1)". A tap on "Me (3)" after exactly eight of them adds
	/// 480 coins, and any tap on "Me (3)" resets the count. It is static because the taps land on
	/// differently named objects, each with its own component.
	/// </summary>
	static int lifeHack = 0;
	/// <summary>
	/// Defaults that KeyCheck writes when no saved value exists. 120 coins equals the price of one
	/// style in the shop, so a fresh save can unlock exactly one.
	/// </summary>
	static int startMoney = 120, startScore = 0;
	public GameObject[] alarms;
	public Camera MainCamera;
	public GameObject B_left, B_right,B_menu,B_play,Style,NewRecord;
	/// <summary>
	/// True from pressing play with an unlocked style until Loosing finishes or the pause menu's
	/// exit is pressed. Hiding reads it every frame to choose which layout to slide toward.
	/// </summary>
	public static bool Gaming; // в игре
	/// <summary>
	/// Style index computed in Update as 3 minus StyleSystem.st, e.g. st -2 gives 5 and st 2 gives
	/// 1. StyleCheck maps 1..5 onto Ls1..Ls5.
	/// </summary>
	public static int stG;
	public static bool styleYes;
	public static bool waiting;// проверка на открытие магазина
	public GameObject Star,TScore,Coin,TMoney, MoneyObj, ScoreObj;
	/// <summary>
	/// Best score and coin balance, loaded from and saved to the PlayerPrefs keys "Score" and
	/// "Money".
	/// </summary>
	public static int Score,Money;
	public string StrScore, StrMoney;
	public static int ScoreLength, MoneyLength;
	public GameObject B_On, B_Off, GameExit, PauseField, GameField,ActualScore;
	private Color MainColor = new Color32(0x99,0xde,0xf3,0xff);
	private Color LooseColor = new Color32(0xef,0x50,0x50,0xff);
	private Color MainTextColor = new Color32(0x3d,0x55,0x57,0xff);
	private Color LooseTextColor = Color.white;
	/// <summary>
	/// pos_ fields are the menu layout, and pocket_ fields are the off-screen spots the same
	/// objects slide to during a round. B_Off is reversed: it is parked at pocket_B_Off in the menu
	/// and shown at pos_B_Off in play.
	/// </summary>
	Vector3 pos_B_left, pos_B_right, pos_B_menu, pos_B_play, pos_Style,pos_B_Off, pos_Score, pos_Money;
	Vector3 pos_Star,pos_TScore, pos_Coin, pos_TMoney;
	Vector3 pocket_B_left, pocket_B_right, pocket_B_menu, pocket_B_play, pocket_Style,pocket_B_Off, pocket_Score, pocket_Money;
	Vector3 pocket_Star,pocket_TScore, pocket_Coin, pocket_TMoney;
	/// <summary>
	/// Unlock flags for the five styles. KeyCheck sets each one from whether its PlayerPrefs key
	/// exists, and a purchase sets it and creates the key.
	/// </summary>
	public static bool Ls1, Ls2, Ls3, Ls4, Ls5;
	public GameObject tempPrice;
	/// <summary>
	/// Orthographic sizes assigned in Start: the menu uses MinCamSize (6), which is the larger,
	/// wider view, and play zooms in to MaxCamSize (4).
	/// </summary>
	public float MinCamSize,MaxCamSize,CurCamSize;
	public GameObject nd1,nd2,nd3,nd4,nd5;
	public GameObject ball;
	public GameObject axis;
	/// <summary>
	/// Points in the current round, zeroed when play starts; read by ScoreToMoney, GameCounter and
	/// Congrats.
	/// </summary>
	public static int curScore;
	/// <summary>
	/// True for the two seconds Loosing shows the result, so leaving through the pause menu in that
	/// window does not pay the round twice.
	/// </summary>
	public static bool needleStop;
	int congrRandom;
	private GoogleMobileAds.Api.InterstitialAd ad;
	/// <summary>
	/// Counts losses; Banner wraps it back to 0 once it reaches 3.
	/// </summary>
	public static int adNomber = 0;
	static Dictionary<string,int> ay;

	void Start () {
		ScoreObj = GameObject.Find ("ScoreDouble");
		MoneyObj = GameObject.Find ("MoneyDouble");

		pos_Money = new Vector3 (1.6f, 3f, 0f);
		pocket_Money = new Vector3 (1.6f, 5f, 0f);

		pos_Score = new Vector3 (0f, 1.2f, 0f);
		pocket_Score = new Vector3 (0f, 4f, 0f);

		GameObject.Find ("Congrats (1)").GetComponent<Text>().text=" ";
		GameObject.Find ("Congrats (2)").GetComponent<Text>().text=" ";
		GameObject.Find ("Counter").GetComponent<BoxCollider> ().enabled = false;
		ball.transform.localPosition = Axis.ballDest1;
		Time.timeScale = 1f;
		nd1 = GameObject.Find ("Игла (1)");
		nd2 = GameObject.Find ("Игла (2)");
		nd3 = GameObject.Find ("Игла (3)");
		nd4 = GameObject.Find ("Игла (4)");
		nd5 = GameObject.Find ("Игла (5)");

		NewRecord = GameObject.Find ("NewRecord");
		NewRecord.GetComponent<Text>().enabled = false;

		// KeyCheck must run before AlarmDestroyer, ScoreMoneyCounter and GreyColor, because those
		// read the Score, Money and Ls values it loads.
		KeyCheck ();
		AlarmDestroyer ();
		ScoreMoneyCounter ();
		GreyColor ();
		ball = GameObject.Find ("Ball");
		axis = GameObject.Find ("Axis");
		GameField = GameObject.Find ("GameField");

		ball.GetComponent<Renderer>().enabled = false;
		GameField.GetComponent<BoxCollider2D>().enabled = false;

		B_On.GetComponent<Renderer>().enabled = false;
		GameExit.GetComponent<Renderer>().enabled = false;

		PauseField.SetActive(false);
		B_Off.GetComponent<Renderer>().enabled = true;

		GameObject.Find ("Button_continue").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("Button_Gexit").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("Button_pause").GetComponent<Renderer>().enabled = true;
		
		GameObject.Find ("Button_continue").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("Button_Gexit").GetComponent<BoxCollider2D>().enabled = false;
		// The pause button is drawn, but its collider stays off until a round starts.
		GameObject.Find ("Button_pause").GetComponent<BoxCollider2D>().enabled = false;
		
		Gaming = false;

		MinCamSize = 6f;
		MaxCamSize = 4f;
		CurCamSize = MinCamSize;

		MainCamera.backgroundColor = MainColor;
		MainCamera.orthographicSize = MinCamSize;
		ActualScore.SetActive (false);
		ActualScore.GetComponent<Text>().color = MainTextColor;

		pos_B_left = new Vector3 (-2.75f, -2.5f, 0f);
		pos_B_right = new Vector3 (2.75f, -2.5f, 0f);
		pos_B_menu = new Vector3 (-2.3f, 3f, 0f);
		pos_B_play = new Vector3 (0f, -7.5f, 0f);
		pos_Style = new Vector3 (0f, 0.3f, 0f);

		// Start snaps everything to the menu positions; from then on, Hiding only animates between
		// positions.
		B_left.transform.position = pos_B_left;
		B_right.transform.position = pos_B_right;
		B_menu.transform.position = pos_B_menu;
		B_play.transform.position = pos_B_play;
		Style.transform.position = pos_Style;
		ScoreObj.transform.position = pos_Score;
		MoneyObj.transform.position = pos_Money;

		pocket_B_left = new Vector3 (-4f, -2.5f, 0f);
		pocket_B_right = new Vector3 (4f, -2.5f, 0f);
		pocket_B_menu = new Vector3 (-2.3f, 5f, 0f);
		pocket_B_play = new Vector3 (0f, -9f, 0f);
		pocket_Style = new Vector3 (0f, 5f, 0f);
		pos_B_Off = new Vector3 (-1.6f, 1.2f, 0f);
		pocket_B_Off = new Vector3 (-2.6f, 5.2f, 0f);

		// B_Off starts above the screen and slides in only once the camera has finished zooming
		// for play.
		B_Off.transform.position = pocket_B_Off;
	}

	/// <summary>
	/// Unity calls this when a press and release both land on this object's collider. The switch on
	/// the object's own name decides which action this component performs.
	/// </summary>
	void OnMouseUpAsButton(){
		switch(gameObject.name){
			case "Me (1)" :
				lifeHack++;
		break;
			case "Me (3)" :
			// e.g. seven taps on "Me (1)" followed by "Me (3)" reset the count with no coins;
			// eight taps give 480.
			if(lifeHack == 8){
				Money += 480;
				ScoreMoneyCounter();
				PlayerPrefs.SetInt("Money",Money);
				}
				lifeHack = 0;
		break;
			case "Button_yes" :
			// Deleting the keys and then calling KeyCheck restores a fresh save: Score 0, Money
			// 120 and every style locked, with each default written back at once. The three calls
			// after it redraw the locks, alarms and counters.
			PlayerPrefs.DeleteKey("Money");
			PlayerPrefs.DeleteKey("Score");
			PlayerPrefs.DeleteKey("Ls1");
			PlayerPrefs.DeleteKey("Ls2");
			PlayerPrefs.DeleteKey("Ls3");
			PlayerPrefs.DeleteKey("Ls4");
			PlayerPrefs.DeleteKey("Ls5");
			KeyCheck();
			GreyColor ();
			AlarmDestroyer();
			ScoreMoneyCounter();
		break;
			case "Button_play" :
			curScore = 0;
			GameField.GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("Counter").GetComponent<BoxCollider> ().enabled = true;
			// StyleCheck is rerun here so styleYes reflects the stG set by the last Update. A
			// locked style leaves Gaming false and the menu in place.
			StyleCheck();
				if(styleYes == true){
					Gaming = true;
					ActualScore.SetActive (true);
					ball.GetComponent<Renderer>().enabled = true;
					// Menu colliders are switched off so that taps during play cannot reach the
					// shop or the play button.
					B_left.GetComponent<BoxCollider2D>().enabled = false;
					B_right.GetComponent<BoxCollider2D>().enabled = false;
					B_menu.GetComponent<BoxCollider2D>().enabled = false;
					B_play.GetComponent<BoxCollider2D>().enabled = false;
					
					GameObject.Find ("Button_pause").GetComponent<BoxCollider2D>().enabled = true;
					GameObject.Find("Button_pause").GetComponent<Renderer>().enabled = true;
			} 
		break;
			case "Button_pause" :
			// Pause sets Time.timeScale to 0. That also freezes Hiding's deltaTime-based motion
			// and any WaitForSeconds coroutine until Continue sets the scale back to 1.
			Pause ();	
		break;
			case "Button_continue":
			// Undoes Pause step by step, re-enabling the pause button's collider so the round can
			// be paused again.
			GameField.GetComponent<BoxCollider2D>().enabled = true;
			GameObject.Find ("Counter").GetComponent<BoxCollider> ().enabled = true;
				PauseField.SetActive (false);
				Time.timeScale = 1f;
				
				GameObject.Find ("Button_continue").GetComponent<Renderer>().enabled = false;
				GameObject.Find ("Button_Gexit").GetComponent<Renderer>().enabled = false;
				GameObject.Find ("Button_pause").GetComponent<Renderer>().enabled = true;
				
				GameObject.Find ("Button_continue").GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find ("Button_Gexit").GetComponent<BoxCollider2D>().enabled = false;
				GameObject.Find ("Button_pause").GetComponent<BoxCollider2D>().enabled = true;
		break;
			case "Button_Gexit" :
			Gaming = false;
			// Leaving from the pause menu still converts the current round's score into coins and
			// checks it for a record, just as losing does; a round already lost was paid then.
			if (!needleStop) ScoreToMoney();
			// Returns the ball to its start point and restores the menu the same way the end of
			// Loosing does.
			ball.transform.localPosition = Axis.ballDest1;
			GameField.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("Counter").GetComponent<BoxCollider> ().enabled = false;
			ActualScore.SetActive (false);
			ball.GetComponent<Renderer>().enabled = false;
			PauseField.SetActive (false);
			Time.timeScale = 1f;
			GameObject.Find ("Button_continue").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("Button_Gexit").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("Button_pause").GetComponent<Renderer>().enabled = false;
			GameObject.Find ("Button_continue").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("Button_Gexit").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find ("Button_pause").GetComponent<BoxCollider2D>().enabled = false;
			B_left.GetComponent<BoxCollider2D>().enabled = true;
			B_right.GetComponent<BoxCollider2D>().enabled = true;
			B_menu.GetComponent<BoxCollider2D>().enabled = true;
			B_play.GetComponent<BoxCollider2D>().enabled = true;
			// GameCounter compares the round with the best score before ScoreMoneyCounter redraws
			// and re-centres both counters.
			GameCounter();
			ScoreMoneyCounter ();
		break;
//-------------------------------магазин
//------------------------------стиль1
			case "LockedStyle1":
            // Each LockedStyle case is the same purchase for its own flag: pay 120 coins, save the
            // balance and the unlock key, then redraw. Pressing an unlocked style does nothing,
            // and too few coins only flashes the balance red. Example: 130 coins buys the style
            // and leaves 10.
            if(Ls1 == false){
					if(Money >= 120){
						Money -= 120;
						Ls1 = true;
						PlayerPrefs.SetInt("Money",Money);
						// Only the key's existence matters, since KeyCheck tests HasKey and never
						// reads the stored value.
						PlayerPrefs.SetString("Ls1","");
						ScoreMoneyCounter();
						AlarmDestroyer();
						GreyColor ();
				} else {
					StartCoroutine(Mtimer());
				}
			}
		break;
//-------------------------------стиль2
			case "LockedStyle2":
			if(Ls2 == false){
				if(Money >= 120){
						Money -= 120;
						Ls2 = true;
						PlayerPrefs.SetInt("Money",Money);
						PlayerPrefs.SetString("Ls2","");
						ScoreMoneyCounter();
						AlarmDestroyer();
						GreyColor ();
				} else {
					StartCoroutine(Mtimer());
				}
			}
		break;
//-------------------------------стиль3
			case "LockedStyle3":
			if(Ls3 == false){
				if(Money >= 120){
						Money -= 120;
						Ls3 = true;
						PlayerPrefs.SetInt("Money",Money);
						PlayerPrefs.SetString("Ls3","");
						ScoreMoneyCounter();
						AlarmDestroyer();
						GreyColor ();
				} else {
					StartCoroutine(Mtimer());
				}
			}
		break;
//-------------------------------стиль4
			case "LockedStyle4":
			if(Ls4 == false){
				if(Money >= 120){
						Money -= 120;
						Ls4 = true;
						PlayerPrefs.SetInt("Money",Money);
						PlayerPrefs.SetString("Ls4","");
						ScoreMoneyCounter();
						AlarmDestroyer();
						GreyColor ();
				} else {
					StartCoroutine(Mtimer());
				}
			}
		break;
//-------------------------------стиль5
			case "LockedStyle5":
			if(Ls5 == false){
				if(Money >= 120){
						Money -= 120;
						Ls5 = true;
						PlayerPrefs.SetInt("Money",Money);
						PlayerPrefs.SetString("Ls5","");
						ScoreMoneyCounter();
						AlarmDestroyer();
						GreyColor ();
				} else {
					StartCoroutine(Mtimer());
				}
		}
		break;
}
}
		
void Update () {
		// While the app is unfocused or paused during a round, Pause runs every frame. After focus
		// returns, the pause menu stays until Continue is pressed.
		if (Gaming && isPaused)
		{
			Pause ();
		}
		// This check uses the stG from the previous frame, because stG is only recomputed two
		// lines below.
		StyleCheck ();
		Hiding ();
		stG = -StyleSystem.st + 3;
}	

/// <summary>
/// Rewrites both counters and shifts each icon and text left by a fixed step per extra digit so the
/// group stays centred.
/// </summary>
void ScoreMoneyCounter(){
		StrScore = Score.ToString();
		StrMoney = Money.ToString();

		TScore.GetComponent<Text>().text = StrScore;
		TMoney.GetComponent<Text>().text = StrMoney;

		ScoreLength = StrScore.Length;
		MoneyLength = StrMoney.Length;
		
		// Example: a Score of 123 has 3 digits, giving Star x = -25 - 2*17.5 = -60 and TScore x =
		// 5 - 35 = -30.
		pos_Star = new Vector3( - 25f - (ScoreLength - 1) * 17.5f, 0f, 0f);
		pos_TScore = new Vector3 (5f - (ScoreLength - 1) * 17.5f, 0f, 0f);

		// Integer arithmetic in steps of 24: a Money of 120 gives Coin x = 10 - 48 = -38 and
		// TMoney x = 45 - 48 = -3, converted to float by the constructor.
		pos_Coin = new Vector3( (10 - (MoneyLength - 1) * 24), 0f, 0f);
		pos_TMoney = new Vector3 ((45 - (MoneyLength - 1) * 24), 0f, 0f);

		Star.transform.localPosition	= pos_Star;
		TScore.transform.localPosition	= pos_TScore;

		Coin.transform.localPosition	= pos_Coin;
		TMoney.transform.localPosition	= pos_TMoney;
	}

void AlarmDestroyer(){
	// Hides every object tagged "Alarm" once any of the five styles is unlocked, and shows them
	// while none is. The tag search runs again on each call.
	if (Ls1 == true || Ls2 == true || Ls3 == true || Ls4 == true || Ls5 == true) {
		alarms = GameObject.FindGameObjectsWithTag("Alarm");
		
		if(alarms != null){ 
			for (int a = 0; a < alarms.Length; a++){ 
				alarms[a].GetComponent<Renderer>().enabled = false;}} 
	}		
	else {
		alarms = GameObject.FindGameObjectsWithTag("Alarm");
		
		if(alarms != null){ 
			for (int b = 0; b < alarms.Length; b++) {
				alarms[b].GetComponent<Renderer>().enabled = true;}}
		}
}
	//видимость картиночек цан
	public void GreyColor(){
	// For each style, an unlock hides its lock object and its two greyed images, and a locked
	// style shows all three again. GameObject.Find returns only active objects, so all fifteen
	// must be active when this runs.
	if (Ls1 == true) {
		tempPrice = GameObject.Find("LockedStyle1");
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("8-бит_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Пл_8-бит_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
	}
		else {
				tempPrice = GameObject.Find("LockedStyle1");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("8-бит_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Пл_8-бит_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
			}
	if (Ls2 == true) {
		tempPrice = GameObject.Find("LockedStyle2");
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Рок_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Пл_Рок_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
	}
		else {
				tempPrice = GameObject.Find("LockedStyle2");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Рок_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Пл_Рок_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
			}
	if (Ls3 == true) {
		tempPrice = GameObject.Find("LockedStyle3");
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("90-е_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Пл_90-е_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
	}
		else {
				tempPrice = GameObject.Find("LockedStyle3");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("90-е_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Пл_90-е_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
			}
	if (Ls4 == true) {
		tempPrice = GameObject.Find("LockedStyle4");
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Джаз_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Пл_Джаз_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
	}
		else {
				tempPrice = GameObject.Find("LockedStyle4");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Джаз_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Пл_Джаз_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
			}
	if (Ls5 == true) {
		tempPrice = GameObject.Find("LockedStyle5");
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Восток_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
		tempPrice = GameObject.Find("Пл_Восток_чб" );
		tempPrice.GetComponent<Renderer>().enabled = false;
	}
		else {
				tempPrice = GameObject.Find("LockedStyle5");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Восток_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
				tempPrice = GameObject.Find ("Пл_Восток_чб");
				tempPrice.GetComponent<Renderer>().enabled = true;
			}
	}
	//выдвижение / убирание цели, кнопка, кнопки цан и текста с очками и монетками
	void Hiding () {
	// Runs every frame from Update and moves each piece a fixed distance per second toward its
	// target. MoveTowards lands exactly on the target, so the inequality checks stop the motion
	// there. Example: the camera shrinks from 6 to 4 at 1.25 per second, which takes 1.6 seconds.
	if(Gaming == true){
		ActualScore.GetComponent<Text>().text = curScore.ToString();
			if(B_left.transform.position != pocket_B_left){
				B_left.transform.position = Vector3.MoveTowards(B_left.transform.position,pocket_B_left,1 * Time.deltaTime);}
			if(B_right.transform.position != pocket_B_right){
				B_right.transform.position = Vector3.MoveTowards(B_right.transform.position,pocket_B_right,1 * Time.deltaTime);}
			if(B_menu.transform.position != pocket_B_menu){
				B_menu.transform.position = Vector3.MoveTowards(B_menu.transform.position,pocket_B_menu,2 * Time.deltaTime);}
			if(B_play.transform.position != pocket_B_play){
				B_play.transform.position = Vector3.MoveTowards(B_play.transform.position,pocket_B_play,3 * Time.deltaTime);}
			if(Style.transform.position != pocket_Style){
				Style.transform.position = Vector3.MoveTowards(Style.transform.position,pocket_Style,3 * Time.deltaTime);}
			if(ScoreObj.transform.position != pocket_Score){
				ScoreObj.transform.position = Vector3.MoveTowards(ScoreObj.transform.position,pocket_Score,2 * Time.deltaTime);}
			if(MoneyObj.transform.position != pocket_Money){
				MoneyObj.transform.position = Vector3.MoveTowards(MoneyObj.transform.position,pocket_Money,2 * Time.deltaTime);}
			if(MainCamera.orthographicSize != MaxCamSize){
				MainCamera.orthographicSize = Mathf.MoveTowards(MainCamera.orthographicSize,MaxCamSize,1.25f * Time.deltaTime);
			}else {
				// B_Off only starts moving after the camera has reached its size, so it appears
				// once the zoom ends.
				if(B_Off.transform.position != pos_B_Off){
				B_Off.transform.position = Vector3.MoveTowards(B_Off.transform.position,pos_B_Off,2 * Time.deltaTime);}}
	} else {
		// Outside a round, the axis is held at the identity rotation every frame.
		axis.transform.rotation= new Quaternion (0,0,0,1);
			if(B_left.transform.position != pos_B_left){
				B_left.transform.position = Vector3.MoveTowards(B_left.transform.position,pos_B_left,1 * Time.deltaTime);}
			if(B_right.transform.position != pos_B_right){
				B_right.transform.position = Vector3.MoveTowards(B_right.transform.position,pos_B_right,1 * Time.deltaTime);}
			if(B_menu.transform.position != pos_B_menu){
				B_menu.transform.position = Vector3.MoveTowards(B_menu.transform.position,pos_B_menu,2 * Time.deltaTime);}
			if(B_play.transform.position != pos_B_play){
				B_play.transform.position = Vector3.MoveTowards(B_play.transform.position,pos_B_play,3 * Time.deltaTime);}
			if(Style.transform.position != pos_Style){
				Style.transform.position = Vector3.MoveTowards(Style.transform.position,pos_Style,3 * Time.deltaTime);}
			if(ScoreObj.transform.position != pos_Score){
				ScoreObj.transform.position = Vector3.MoveTowards(ScoreObj.transform.position,pos_Score,2 * Time.deltaTime);}
			if(MoneyObj.transform.position != pos_Money){
				MoneyObj.transform.position = Vector3.MoveTowards(MoneyObj.transform.position,pos_Money,2 * Time.deltaTime);}
			if(MainCamera.orthographicSize != MinCamSize){
				MainCamera.orthographicSize = Mathf.MoveTowards(MainCamera.orthographicSize,MinCamSize,1.25f * Time.deltaTime);
			}else {
				if(B_Off.transform.position != pocket_B_Off){
				B_Off.transform.position = Vector3.MoveTowards(B_Off.transform.position,pocket_B_Off,2 * Time.deltaTime);}}
		}
	}
	//создание ключей во время запуска игры
	void KeyCheck() {
		// Loads the best score and coins, or writes the defaults when a key is absent, so both
		// keys exist after this call. The style flags follow only from key presence.
		if (PlayerPrefs.HasKey ("Score")) {
			Score = PlayerPrefs.GetInt ("Score");
		} else {
			Score = startScore;
			PlayerPrefs.SetInt("Score",Score);
		}
		if (PlayerPrefs.HasKey ("Money")) {
			Money = PlayerPrefs.GetInt ("Money");
		} else {
			Money = startMoney;
			PlayerPrefs.SetInt("Money",Money);
		}
		if (PlayerPrefs.HasKey("Ls1")) {
			Ls1 = true;
		} else {
			Ls1 = false;
		}
		if (PlayerPrefs.HasKey("Ls2")) {
			Ls2 = true;
		} else {
			Ls2 = false;
		}
		if (PlayerPrefs.HasKey("Ls3")) {
			Ls3 = true;
		} else {
			Ls3 = false;
		}
		if (PlayerPrefs.HasKey("Ls4")) {
			Ls4 = true;
		} else {
			Ls4 = false;
		}
		if (PlayerPrefs.HasKey("Ls5")) {
			Ls5 = true;
		} else {
			Ls5 = false;
		}
	}
	void StyleCheck() {
		// styleYes ends true only when stG is 1..5 and the matching style is unlocked; any other
		// stG, such as 0 or 6, leaves it false.
		styleYes = false;
		switch (stG){
			case 1 : if (Ls1 == true) {styleYes = true;}
			break;
			case 2 : if (Ls2 == true) {styleYes = true;}
			break;
			case 3 : if (Ls3 == true) {styleYes = true;}
			break;
			case 4 : if (Ls4 == true) {styleYes = true;}
			break;
			case 5 : if (Ls5 == true) {styleYes = true;}
			break;
		}
	}
	//таймер красного окрашивания деняк произони это когда 1 раз нажался на неоткрытый стиль
	IEnumerator Mtimer () {
		// The red lasts 0.8 seconds of scaled time; overlapping calls each restore the normal
		// colour at their own end.
		TMoney.GetComponent<Text>().color = LooseColor;
		yield return new WaitForSeconds (0.8f);
		TMoney.GetComponent<Text>().color = MainTextColor;
	}
	void GameCounter () {
		// Saves a new best only when the round is strictly higher, so an equal score does not
		// blink the NewRecord label.
		if (curScore > Score) {
			Score = curScore;
			TScore.GetComponent<Text>().text = Score.ToString();
				PlayerPrefs.SetInt("Score",Score);
				StartCoroutine(NewRecordTimer());
			}
		}
	void OnTriggerEnter(Collider colBall) {
		// Any 3D trigger contact during a round counts as a loss; the colliding object is not
		// inspected.
		if (Gaming == true) {
			// Advanced once per loss; Banner keeps it within 0..2.
			adNomber++;
			Banner ();
			MainAudio.Gaming2 = false;
			StartCoroutine (Loosing ());
		}
	}

	IEnumerator Loosing () {
		// Everything before the yield happens on the frame of the loss: red background, pause
		// controls removed, coins paid and a message shown.
		needleStop = true;
		MainCamera.backgroundColor = LooseColor;
		ActualScore.GetComponent<Text> ().color = LooseTextColor;

		GameObject.Find ("Button_continue").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("Button_Gexit").GetComponent<Renderer>().enabled = false;
		GameObject.Find ("Button_pause").GetComponent<Renderer>().enabled = false;
		
		GameObject.Find ("Button_continue").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("Button_Gexit").GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("Button_pause").GetComponent<BoxCollider2D>().enabled = false;

		GameObject.Find ("Counter").GetComponent<BoxCollider> ().enabled = false;
		ball.GetComponent<Renderer>().enabled = false;
		ScoreToMoney ();
		Congrats ();
		// Coins were paid above, but the record check and the NewRecord blinking wait until after
		// this two-second delay.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("Congrats (1)").GetComponent<Text>().text=" ";
		GameObject.Find ("Congrats (2)").GetComponent<Text>().text=" ";
		needleStop = false;
		
		Gaming = false;
		ball.transform.localPosition = Axis.ballDest1;
        GameField.GetComponent<BoxCollider2D>().enabled = false;
		ActualScore.SetActive (false);
		PauseField.SetActive (false);
		Time.timeScale = 1f;

		MainCamera.backgroundColor = MainColor;
		ActualScore.GetComponent<Text> ().color = MainTextColor;
		B_left.GetComponent<BoxCollider2D>().enabled = true;
		B_right.GetComponent<BoxCollider2D>().enabled = true;
		B_menu.GetComponent<BoxCollider2D>().enabled = true;
		B_play.GetComponent<BoxCollider2D>().enabled = true;
		GameCounter();
		ScoreMoneyCounter ();
	}
	void ScoreToMoney(){
		// Integer division pays one coin per full three points: 14 points give 4 coins, and 2 give
		// none.
		Money += curScore / 3;
		PlayerPrefs.SetInt("Money",Money);
		ScoreMoneyCounter();
	}
	IEnumerator NewRecordTimer () {
		// Blinks the label four times, switching every 0.2 seconds for 1.6 seconds in total, and
		// ends with it hidden.
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = false;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = false;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = false;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = true;
		yield return new WaitForSeconds (0.2f);
		NewRecord.GetComponent<Text>().enabled = false;
	}
	//случаный текст выводится при проигрыше
	void Congrats () {
		// With int arguments the upper bound is excluded, so the index is 0..3, and each message
		// array needs at least four entries.
		congrRandom = UnityEngine.Random.Range(0,4);
		// Tiers are 0..12, 13..21, and 22 and up, each with its own pair of message arrays.
		if (curScore <= 12) {
			GameObject.Find ("Congrats (1)").GetComponent<Text>().text = LangSystem.lng.lvl1_part1 [congrRandom];
			GameObject.Find ("Congrats (2)").GetComponent<Text>().text = LangSystem.lng.lvl1_part2 [congrRandom];
		} else if (curScore < 22) {
			GameObject.Find ("Congrats (1)").GetComponent<Text>().text = LangSystem.lng.lvl2_part1 [congrRandom];
			GameObject.Find ("Congrats (2)").GetComponent<Text>().text = LangSystem.lng.lvl2_part2 [congrRandom];
		} else {
			GameObject.Find ("Congrats (1)").GetComponent<Text>().text = LangSystem.lng.lvl3_part1 [congrRandom];
			GameObject.Find ("Congrats (2)").GetComponent<Text>().text = LangSystem.lng.lvl3_part2 [congrRandom];
		}
	}
	void Banner () {
		// Across losses the counter goes 1, 2, then back to 0 on the third.
		if (adNomber >= 3) {
			adNomber = 0;
		}
	}
	public void OnAdLoaded(object sender, EventArgs args) {
    }
	

	void OnApplicationFocus (bool hasFocus){
		// Losing focus counts as paused. OnApplicationPause writes the same field, so whichever
		// callback ran last decides.
		isPaused = !hasFocus;
	}
	void OnApplicationPause (bool pauseStatus) {
		isPaused = pauseStatus;
	}

	void Pause () {
		// Disables the play-field and Counter colliders and swaps the pause button for continue
		// and exit. Repeated calls from Update change nothing after the first.
		GameField.GetComponent<BoxCollider2D>().enabled = false;
		GameObject.Find ("Counter").GetComponent<BoxCollider> ().enabled = false;
		PauseField.SetActive (true);
		Time.timeScale = 0f;
		
		GameObject.Find ("Button_continue").GetComponent<Renderer>().enabled = true;
		GameObject.Find ("Button_Gexit").GetComponent<Renderer>().enabled = true;
		GameObject.Find ("Button_pause").GetComponent<Renderer>().enabled = false;
		
		GameObject.Find ("Button_continue").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("Button_Gexit").GetComponent<BoxCollider2D>().enabled = true;
		GameObject.Find ("Button_pause").GetComponent<BoxCollider2D>().enabled = false;
	}
}
