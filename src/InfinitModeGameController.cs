/*
 * Runs one endless-mode level: each frame while gameStarted is true, Update adds to the score and
 * advances two timers. ProgresoJuego reads one timer to raise player speed, spawn rates and the
 * score rate in stages, and ModoNoche reads the other to alternate day and night. Pause and game
 * over both freeze the scene through PararJuego, and resume thaws it through EncenderJuego. Game
 * over saves the score through VariablesManager and may offer an ad continue.
 * OnContinueAfterWatchingAd resets the player, and the next OnClickResume restarts the day/night
 * cycle.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class InfinitModeGameController : MonoBehaviour {

	[Space(5)]
	public Text scoree;
	[Space(5)]
	public Text best;
	[Space(5)]
	public Text pause;
	[Space(5)]
	public Text pausetwo;
    [Space(5)]
    public Text resume;
    [Space(5)]
	public GameObject enemySpawner;
	public GameObject moneySpawner;
	public GameObject cloudSpawner;
	public Text txtPuntuacion;

	/// <summary>
	/// Gates scoring, both timers and what Escape does; PararJuego clears it and EncenderJuego sets
	/// it.
	/// </summary>
	private bool gameStarted;

	/// <summary>
	/// Running score kept as a float; Update shows it truncated, and game over parses that shown
	/// text back, not this field.
	/// </summary>
	private float puntos;
	/// <summary>
	/// Score rate multiplier: each frame adds aumentar * deltaTime * 45, so at 1 the score climbs
	/// 45 points a second, and at the final 12 it climbs 540.
	/// </summary>
	private float aumentar;
	public GameObject PauseMenu;
	public GameObject GameOverMenu;
	private GameObject btnPause;
	private Text score;
	private Text bestScore;

	/// <summary>
	/// Advanced only in Update while gameStarted is true, so ProgresoJuego's waits stand still
	/// during pause and after game over.
	/// </summary>
	private float timer;
	private float timeRequired;

	/// <summary>
	/// Night counterpart of timer, read by ModoNoche and also frozen while the game is stopped.
	/// </summary>
	private float timerNight;
	private float timeRequiredNight;
	/// <summary>
	/// Handle kept so ActivateGameOverMenu can stop the cycle, and so OnClickResume can store the
	/// new one.
	/// </summary>
	private Coroutine modoNoche;

	public Text txtPuntuacioon;
	public Text txtCoinss;
	public GameObject moon;

	/// <summary>
	/// X velocities of the moon's child rigidbodies saved by PararJuego and put back by
	/// EncenderJuego, index for index in GetComponentsInChildren order.
	/// </summary>
	public float[] velocities;

	private GameObject ContinueMenu;
	/// <summary>
	/// Set by an ad continue; once true, no later game over in this scene load offers another
	/// continue.
	/// </summary>
	private bool hasWatchedVideo;

	public GameObject OnContinueButton;

	private GameObject player;

	/// <summary>
	/// Fills the static labels in the current language before Start runs; both pause labels get the
	/// same string.
	/// </summary>
	void Awake(){
		scoree.text = LanguageManager.GetString(LanguageManager.score);
		best.text = LanguageManager.GetString(LanguageManager.best);     
        pause.text = LanguageManager.GetString(LanguageManager.pause);
        pausetwo.text = LanguageManager.GetString(LanguageManager.pause);
        resume.text = LanguageManager.GetString(LanguageManager.resume);
    }

	/// <summary>
	/// Needs objects tagged Player and btnPause in the scene, because later pause and game over
	/// code uses both references.
	/// </summary>
	void Start () {

		Input.multiTouchEnabled = true;
	
		player = GameObject.FindWithTag ("Player");
		btnPause = GameObject.FindWithTag ("btnPause");

		gameStarted = true;
		puntos = 0;
		// Opening difficulty: 7.6 speed and 1.4–2 s between enemies until ProgresoJuego's first 7
		// s stage ends.
		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (1.4f,2f);
		aumentar = 1;
		// Coin count saved in PlayerPrefs, 0 when none has been saved yet.
		txtCoinss.gameObject.GetComponentInChildren<Text>().text = PlayerPrefs.GetInt("Coins", 0) + string.Empty;

		player.GetComponent<DinoMove>().SetVelocityDino(7.6f);

		StartGame ();
	}

	/// <summary>
	/// Turns on the spawners and starts both timed coroutines; the handle of the day/night one is
	/// kept for StopCoroutine.
	/// </summary>
	public void StartGame(){
		enemySpawner.SetActive (true);
		moneySpawner.SetActive (true);
			
		modoNoche = StartCoroutine (ModoNoche ());
		StartCoroutine (ProgresoJuego ());
	}

	/// <summary>
	/// Night transition: HUD text turns white and the moon shows, then the background tint lerps
	/// from black to white. t rises by 1.5 per second, so it takes about 0.67 s. Color.Lerp clamps
	/// t, so the last frame lands on white.
	/// </summary>
	IEnumerator WhiteToBlack(){       
		float t=0;
		txtPuntuacioon.color = Color.white;
		txtCoinss.color = Color.white;
		moon.SetActive (true);
		 pause.color = Color.white;

		while (t<1) {
			t+=Time.deltaTime*1.5f;
			Camera.main.GetComponentInChildren<MeshRenderer> ().material.SetColor ("_TintColor",Color.Lerp(Color.black,Color.white,t));
			yield return new WaitForEndOfFrame ();
		}

		yield return null;
	}

	/// <summary>
	/// Day transition, the reverse of WhiteToBlack: dark HUD text, moon hidden, tint lerped from
	/// white to black over the same 0.67 s.
	/// </summary>
	IEnumerator BlackToWhite(){
		float t=0;
		txtPuntuacioon.color = Color.black;
		txtCoinss.color = Color.black;
		pause.color = Color.black;
		moon.SetActive (false);

		while (t<1) {
			t+=Time.deltaTime*1.5f;
			Camera.main.GetComponentInChildren<MeshRenderer> ().material.SetColor ("_TintColor",Color.Lerp(Color.white,Color.black,t));
			yield return new WaitForEndOfFrame ();
		}

		yield return null;
	}

	/// <summary>
	/// One cycle is 25 s of day, the switch to night, 10 s of night, then back to day. Only
	/// paused-free seconds count, because timerNight stands still while gameStarted is false.
	/// gameStarted is checked only at the start of each cycle, so game over stops this with
	/// StopCoroutine instead.
	/// </summary>
	IEnumerator ModoNoche(){
		while (gameStarted) {
			timeRequiredNight = 25;
			timerNight = 0;
			while (timerNight < timeRequiredNight) {
				yield return null;
			}
			StartCoroutine (WhiteToBlack ());

			timeRequiredNight = 10;
			timerNight = 0;
			while (timerNight < timeRequiredNight) {
				yield return null;
			}
			StartCoroutine (BlackToWhite ());
		}
		yield return null;
	}
		
	/// <summary>
	/// Difficulty ladder run once per scene load: each stage sets speed, spawn gaps and the score
	/// rate, then waits timeRequired seconds of play. The stages last 7 s, then five of 5 s, nine
	/// of 10 s, three of 15 s and three of 20 s. The last speed, 12, is set after 227 s of play.
	/// Game over does not stop this; it only freezes timer, so after a continue the ladder picks up
	/// where it was.
	/// </summary>
	IEnumerator ProgresoJuego(){

		timeRequired = 7;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		player.GetComponent<DinoMove>().SetVelocityDino(8.5f);
		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (1.1f,1.7f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (1f,1.6f);
		aumentar = 1.5f;
		timeRequired = 5;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (1f,1.4f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.9f,1.3f);
		aumentar = 1.75f;
		timeRequired = 5;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.9f,1.3f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.8f,1.2f);
		aumentar = 2f;
		timeRequired = 5;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		player.GetComponent<DinoMove>().SetVelocityDino(8.8f);
		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.8f,1.3f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.7f,1.2f);
		aumentar = 2.3f;
		timeRequired = 5;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.7f,1.3f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.7f,1.1f);
		aumentar = 2.6f;
		timeRequired = 5;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		player.GetComponent<DinoMove>().SetVelocityDino(9f);
		aumentar = 3;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(9.3f);
		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.65f,1.2f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.6f,1.1f);
		aumentar = 3.3f;
		// Large cacti start here, 42 s into play: 7 s plus five 5 s stages plus one 10 s stage.
		enemySpawner.GetComponent<EnemySpawner>().ActivarCactusGrande (true);
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(9.5f);
		aumentar = 3.6f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(9.8f);
		aumentar = 4f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.6f,0.95f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.5f,0.8f);
		aumentar = 4.3f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.6f,0.9f);
		aumentar = 4.6f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(10f);
		aumentar = 5f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.55f,0.9f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.4f,0.7f);
		aumentar = 5.3f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}
			
		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(10.3f);
		aumentar = 5.6f;
		timeRequired = 10;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(11f);
		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.45f,0.85f);
		moneySpawner.GetComponent<MoneySpawner>().SetTimeToWaitMoney (0.4f,0.65f);
		aumentar = 6f;
		timeRequired = 15;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.4f,0.8f);
		aumentar = 7.5f;
		timeRequired = 15;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.4f,0.75f);
		aumentar = 9f;
		timeRequired = 15;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		enemySpawner.GetComponent<EnemySpawner>().SetTimeToWait (0.4f,0.7f);
		// The score rate stops at 12; the stages after this one change only player speed.
		aumentar = 12f;
		timeRequired = 20;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(11.3f);
		timeRequired = 20;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(11.6f);
		timeRequired = 20;
		timer = 0;
		while (timer < timeRequired){
			yield return null;
		}

		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetVelocityDino(12f);
	}

	// Update is called once per frame
	void Update () {

		// Escape pauses while playing. When the game is stopped (pause menu open or game over), it
		// leaves to the MenuPlay scene.
		if (Input.GetKeyUp(KeyCode.Escape))
        {
			if (gameStarted)
            {
				ActivatePauseMenu();
			}else
            {
				OnClickBack();
			}           
        }

		if (gameStarted) {
			puntos += aumentar*Time.deltaTime*45;
			// Shown as an integer; ActivateGameOverMenu later int.Parses this text as the final
			// score.
			txtPuntuacion.text = string.Empty + (int)puntos;
			// The only place either timer advances, which makes every coroutine wait count
			// unpaused play time.
			timer += Time.deltaTime;
			timerNight += Time.deltaTime;
		}
	} 

	public bool getIfGameStarted(){
		return gameStarted;
	}

	public void OnClickBack(){
        // A stored Sound value of 0 (or no value) means sound is on, so the click is played.
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("MenuPlay");
	}

	public void ActivatePauseMenu(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        PauseMenu.SetActive (true);
		// false keeps the Die path out: the player's animator is switched off and the camera
		// stops.
		PararJuego (false);
	}

	/// <summary>
	/// Ends the run. The order matters: GameOverMenu is activated before the Score and BestScore
	/// lookups, and FindWithTag finds only active objects. The score text is hidden but still holds
	/// the number that is parsed below.
	/// </summary>
	public void ActivateGameOverMenu(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("DieSound").GetComponent<AudioSource>().Play();
        }
        
        // A black tint with the moon hidden is the day look that BlackToWhite ends on, so a
        // continue restarts the cycle from day.
        Camera.main.GetComponentInChildren<MeshRenderer>().material.SetColor("_TintColor", Color.black);
		moon.SetActive (false);
		// Stops the running cycle, which may be waiting out the night, so a continue starts only
		// one new cycle.
		StopCoroutine (modoNoche);
		GameOverMenu.SetActive (true);
		// true leaves the animator running so the Die trigger below can play.
		PararJuego (true);
		player.GetComponent<Animator> ().SetTrigger ("Die");
		txtPuntuacion.gameObject.SetActive (false);

		score = GameObject.FindWithTag ("Score").GetComponent<Text>();
		bestScore = GameObject.FindWithTag ("BestScore").GetComponent<Text>();

		GameObject.FindWithTag ("TextCoins").SetActive (false);

		if (PauseMenu.activeInHierarchy) {
			PauseMenu.SetActive (false);
		}

		// Stats are updated and the new score recorded before the best score is read back for
		// display and for the continue rule.
		VariablesManager.UpdateStats (VariablesManager.Scene.infinitmode, int.Parse (txtPuntuacion.text));

		VariablesManager.NewScoreInfinitMode (int.Parse (txtPuntuacion.text));

		score.text = txtPuntuacion.text;
		bestScore.text = VariablesManager.ShowBestScoreInfiniteMode ().ToString();

		bool mostrarBtnContinue = false;

		// The continue offer depends on the best score. Below 2000 there is none. Up to 35000, the
		// current score plus a margin must beat the best; at 35000 or more it is always offered.
		// Example: with a best of 6000 and a run of 3000, 3000 + 3500 = 6500 > 6000, so it is
		// offered.
		int bestPunctuactionBefore = VariablesManager.ShowBestScoreInfiniteMode ();
		int currentScore = int.Parse (txtPuntuacion.text);

		if (bestPunctuactionBefore < 2000) { //si el record del jugador es menor que 2000, no mostrar botón
																							//continuar
		} else if (bestPunctuactionBefore < 5000 && bestPunctuactionBefore >= 2000) { 
			if (currentScore + 2000 > bestPunctuactionBefore) {
				mostrarBtnContinue = true;
			}
		} else if (bestPunctuactionBefore < 10000 && bestPunctuactionBefore >= 5000) {
			if (currentScore + 3500 > bestPunctuactionBefore) {
				mostrarBtnContinue = true;
			}
		} else if (bestPunctuactionBefore < 15000 && bestPunctuactionBefore >= 10000) {
			if (currentScore + 4500 > bestPunctuactionBefore) {
				mostrarBtnContinue = true;
			}
		} else if (bestPunctuactionBefore < 25000 && bestPunctuactionBefore >= 15000) {
			if (currentScore + 8500 > bestPunctuactionBefore) {
				mostrarBtnContinue = true;
			}
		} else if (bestPunctuactionBefore < 35000 && bestPunctuactionBefore >= 25000) {
			if (currentScore + 15000 > bestPunctuactionBefore) {
				mostrarBtnContinue = true;
			}
		} else {
			mostrarBtnContinue = true;
		}

		// Needs at least 3 minutes since the last ad continue, whose time is stored in
		// TimeInfiniteMode as DateTime binary. If that value can't be read or parsed, the catch
		// shows the menu anyway.
		if (mostrarBtnContinue && !hasWatchedVideo) {

			try {

				DateTime fechaActual = System.DateTime.Now;
				long anterior = Convert.ToInt64 (PlayerPrefs.GetString ("TimeInfiniteMode"));
				DateTime fecha = System.DateTime.FromBinary (anterior);
				TimeSpan diferencia = fechaActual.Subtract (fecha);
				double totalMinutos = diferencia.TotalMinutes;

				if (totalMinutos >= 3) {
					ContinueMenu = (GameObject)Instantiate (Resources.Load ("ContinueInfiniteModeMenu"), new Vector2 (0, 505), Quaternion.identity,
						GameObject.FindWithTag ("Canvas").transform);
					// The position passed to Instantiate is in world space, so the local position
					// under the Canvas is set again here.
					ContinueMenu.transform.localPosition = new Vector2 (0, 505);
				}

			} catch (Exception) {
				ContinueMenu = (GameObject)Instantiate (Resources.Load ("ContinueInfiniteModeMenu"), new Vector2 (0, 505), Quaternion.identity,
					GameObject.FindWithTag ("Canvas").transform);
				ContinueMenu.transform.localPosition = new Vector2 (0, 505);
			}
		}
        
        // No continue menu this time, so the interstitial counter goes up by 2. Unity's == null is
        // also true for a menu destroyed by an earlier continue.
        if(ContinueMenu == null)
        {
            AdsGameController.AumentarParaMostrarIntersticial (2);
        }
	}

	/// <summary>
	/// Shared freeze for pause and game over. It stops the score and timers, two spawners and the
	/// pause button, stills the moon bodies and the player, and stops animators on birds and coins.
	/// Clouds are stopped by turning off their BirdMove component.
	/// </summary>
	private void PararJuego(bool gameOver){

		gameStarted = false;
		
		moneySpawner.SetActive (false);
		cloudSpawner.SetActive (false);
		btnPause.SetActive (false);

		// Velocities are saved only when the moon is active, so velocities keeps its earlier
		// contents otherwise.
		if (moon.activeInHierarchy) {
			
			Rigidbody2D[] rigidbodiesInChildren = moon.GetComponentsInChildren<Rigidbody2D> ();
			
			velocities = new float[rigidbodiesInChildren.Length];
			
			for (int i = 0; i < rigidbodiesInChildren.Length; i++) {
				velocities [i] = rigidbodiesInChildren [i].velocity.x;
				rigidbodiesInChildren [i].velocity = Vector2.zero;
			}
		}  

		// Kinematic with zero velocity keeps gravity and collisions from moving the player while
		// frozen.
		GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = true;
		GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().velocity = Vector2.zero;
		if (!gameOver) {
			GameObject.FindWithTag ("Player").GetComponent<Animator>().enabled = false;
			Camera.main.GetComponent<CameraMove> ().ModificarCameraMoviendose (false);
		}
		
		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetIfPlayerIsMoving(false);

		GameObject[] birds = GameObject.FindGameObjectsWithTag("Bird");
		foreach(GameObject b in birds){
			b.GetComponent<Animator> ().enabled = false;
		}

		GameObject[] monedas = GameObject.FindGameObjectsWithTag("Coin");
		foreach(GameObject m in monedas){
			m.GetComponent<Animator>().enabled = false;
		}

		GameObject[] clouds = GameObject.FindGameObjectsWithTag("Cloud");
		foreach(GameObject m in clouds){
			m.GetComponent<BirdMove>().enabled = false;
		}

	}

	/// <summary>
	/// Undoes PararJuego. Unlike the freeze, it always turns the player animator and the camera
	/// back on, whichever path stopped them.
	/// </summary>
	private void EncenderJuego(){
		
		gameStarted = true;
		moneySpawner.SetActive (true);
		cloudSpawner.SetActive (true);
		btnPause.SetActive (true);

		if (moon.activeInHierarchy) {
						
			Rigidbody2D[] rigidbodiesInChildren = moon.GetComponentsInChildren<Rigidbody2D> ();

			for (int i = 0; i < rigidbodiesInChildren.Length; i++) {
				// If the moon became active after the freeze or its child count changed, the saved
				// array can be shorter; the throw is swallowed and that body keeps its current
				// velocity.
				try{
					rigidbodiesInChildren [i].velocity = new Vector2 (velocities [i], 0);
				}catch(Exception){
			
				}
			}
		}

		GameObject.FindWithTag("Player").GetComponent<Animator>().enabled = true;
		GameObject.FindWithTag("Player").GetComponent<Rigidbody2D>().isKinematic = false;
		GameObject.FindWithTag("Player").GetComponent<DinoMove>().SetIfPlayerIsMoving(true);
		Camera.main.GetComponent<CameraMove>().ModificarCameraMoviendose(true);

		GameObject[] birds = GameObject.FindGameObjectsWithTag("Bird");
		foreach(GameObject b in birds){
			b.GetComponent<Animator> ().enabled = true;
		}

		GameObject[] monedas = GameObject.FindGameObjectsWithTag("Coin");
		foreach(GameObject m in monedas){
			m.GetComponent<Animator>().enabled = true;
		}

		GameObject[] clouds = GameObject.FindGameObjectsWithTag("Cloud");
		foreach(GameObject m in clouds){
			m.GetComponent<BirdMove>().enabled = true;
		}

	}

	public void OnClickHome(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("Main");
	}

	/// <summary>
	/// Reloading the scene is the whole reset; every field starts again from Start.
	/// </summary>
	public void OnClickRestart(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        SceneManager.LoadScene("InfiniteMode");
	}

	public void OnClickResume(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }

        PauseMenu.SetActive (false);
		EncenderJuego ();
		// OnContinueButton is active only after an ad continue. Resuming through it restarts the
		// jump animation and the day/night cycle, which was stopped at game over.
		if (OnContinueButton.activeInHierarchy) {
			OnContinueButton.SetActive (false);
			GameObject.FindWithTag ("Player").GetComponent<Animator> ().SetTrigger ("StartJumping");
			GameObject.FindWithTag ("Player").GetComponentInChildren<FeetPlayer> ().StartingAfterContinue ();
			modoNoche = StartCoroutine (ModoNoche ());
		}
	}

	public void OnClickShare(){
		// isProcessing blocks a second share while one is running.
		if (!isProcessing) {
			StartCoroutine (ShareScreenshot(LanguageManager.GetString (LanguageManager.shareText),LanguageManager.GetString (LanguageManager.shareTitle)));
		}
	}

	bool isProcessing;

	/// <summary>
	/// Waits for the end of the frame so the capture includes the finished render, at twice the
	/// screen size. It then waits 0.3 s of real time, which still passes if the time scale is zero,
	/// for the file to be written. On devices the file lands under persistentDataPath, which is the
	/// path given to the Android share chooser as a file URI. In the editor the share step is
	/// skipped.
	/// </summary>
	IEnumerator ShareScreenshot(string extratext, string extratitle){
		isProcessing = true;
		yield return new WaitForEndOfFrame();
		ScreenCapture.CaptureScreenshot("screenshot.png", 2);
		string destination = Path.Combine(Application.persistentDataPath, "screenshot.png");
		yield return new WaitForSecondsRealtime(0.3f);
		if (!Application.isEditor)
		{
			AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
			AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
			intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

			AndroidJavaClass uriClass = new AndroidJavaClass("android.net.Uri");
			AndroidJavaObject uriObject = uriClass.CallStatic<AndroidJavaObject>("parse", "file://" + destination);

			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_STREAM"), uriObject);
			intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), extratext);
			intentObject.Call<AndroidJavaObject>("setType", "image/png");

			AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

			AndroidJavaObject chooser = intentClass.CallStatic<AndroidJavaObject>("createChooser", intentObject, extratitle);

			currentActivity.Call("startActivity", chooser);

			// Holds isProcessing a second longer so a quick second tap does not start another
			// chooser.
			yield return new WaitForSecondsRealtime(1);
		}  
		isProcessing = false;
	}

	public void OnClickRanking(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        GooglePlayGamesController.ShowLeaderboardsUI("YOUR_LEADERBOARD_ID");
    }

	public void OnClickRate(){
        if (PlayerPrefs.GetInt("Sound", 0) == 0)
        {
            GameObject.FindWithTag("ButtonSound").GetComponent<AudioSource>().Play();
        }
        // Spawned under the Canvas; as with the continue menu, the local position is set after
        // Instantiate.
        GameObject rateMenu = (GameObject)Instantiate (Resources.Load ("RateMenu"), new Vector2 (0, 505), Quaternion.identity,
			GameObject.FindWithTag ("Canvas").transform);
		rateMenu.transform.localPosition = new Vector2 (0, 505);
	}

	/// <summary>
	/// Rewinds the death so that play can go on. The time stamp starts the 3-minute gate again. The
	/// game stays frozen (gameStarted false) until the player taps OnContinueButton, which goes
	/// through OnClickResume. Rebind clears the Die state before the jump and walk parameters are
	/// set. The HUD text goes back to the dark day colours, matching the day tint set at game over.
	/// </summary>
	public void OnContinueAfterWatchingAd(){
		hasWatchedVideo = true;
		Destroy (ContinueMenu.gameObject);
		PlayerPrefs.SetString ("TimeInfiniteMode", System.DateTime.Now.ToBinary().ToString());
		GameOverMenu.SetActive (false);
		OnContinueButton.SetActive (true);
		player.transform.position = new Vector3 (player.transform.position.x, 0, -2);
		player.GetComponent<Animator> ().Rebind ();
		player.GetComponent<Animator> ().SetTrigger ("StartJumping");
		player.GetComponent<Animator> ().SetBool ("IsWalking", true);
		enemySpawner.GetComponent<EnemySpawner> ().RestablecerEnemigos ();
		GameObject.FindWithTag ("Player").transform.position = new Vector3 (GameObject.FindWithTag("Player").transform.position.x, -3.97f, -9);
		Camera.main.GetComponent<CameraMove> ().ModificarCameraMoviendose (true);
		txtPuntuacion.gameObject.SetActive (true);
		txtCoinss.gameObject.transform.parent.gameObject.SetActive (true);
		GameObject.FindWithTag ("Player").GetComponent<DinoInfinitMode> ().setIntTo0 ();
		txtPuntuacioon.color = Color.black;
		txtCoinss.color = Color.black;
	}
}
