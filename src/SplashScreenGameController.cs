/*
 * Runs once at app start. It fixes frame and input settings, converts save data from an older key
 * layout into calls on VariablesManager, may start a Google Play Games sign-in, and then loads the
 * Main scene in the background while a slider shows its progress. Awake does these steps in order,
 * so the conversion and its alert finish before the load coroutine starts its one-second wait.
 * PlayerPrefs is the state they share: the conversion reads and deletes keys there, and the
 * sign-in choice also reads a flag from it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using System;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

public class SplashScreenGameController : MonoBehaviour
{
    /// <summary>
    /// Handle of the background load of Main; ChargeMain sets it and then reads it every frame to
    /// move the slider.
    /// </summary>
    AsyncOperation ao;
    /// <summary>
    /// Slider on the splash screen. It receives the raw load progress, so its range must cover 0 to
    /// 1 for the bar to fill.
    /// </summary>
    public Slider progressBar;
    public void Awake()
    {
        // Vsync is turned off so that targetFrameRate below takes effect; while vSyncCount is
        // above 0, Unity ignores the target frame rate.
        QualitySettings.vSyncCount = 0;
        QualitySettings.antiAliasing = 0;
        Application.targetFrameRate = 60;
        Input.multiTouchEnabled = false;
        // The conversion runs before the scene load is started, so Main reads values that are
        // already converted.
        BeforeActualization();

        // Sign-in is tried only when the player is not signed in yet and the stored flag is 0 or
        // absent; any other stored value skips it.
        if (!GooglePlayGamesController.isPlayerAuthenticated() && PlayerPrefs.GetInt("WantToSignInGooglePlayGames", 0) == 0)
        {
            GooglePlayGamesController.SignIn();
        }

        // Started last; the coroutine waits one second before loading, so the splash stays on
        // screen for at least that long.
        StartCoroutine(ChargeMain());
    }
    /// <summary>
    /// Converts a save from the older key layout. It runs only when the key 2ArcheanEra holds 1,
    /// then maps finished eras to LevelCompleted calls and each old dinosaur key to coins or a
    /// BuyDino call, deleting every key it handles.
    /// </summary>
    public void BeforeActualization()
    {
        if (PlayerPrefs.GetInt("2ArcheanEra", 0) == 1)
        {
            // Resets the selected dinosaur to "dino" and passes the value from ShowCoins to
            // SetTotalCoins before any of the era or dinosaur blocks below run.
            VariablesManager.SetCurrentDino("dino");
            VariablesManager.SetTotalCoins(VariablesManager.ShowCoins());
            // An era counts as finished only when its tenth level key is set; it then marks the
            // matching new level (even numbers 2 to 18) and removes all ten old keys. An era that
            // is partly done keeps its old keys, except the gate key removed at the end.
            if (PlayerPrefs.GetInt("10ArcheanEra", 0) == 1)
            {
                VariablesManager.LevelCompleted(2);
                PlayerPrefs.DeleteKey("10ArcheanEra");
                PlayerPrefs.DeleteKey("9ArcheanEra");
                PlayerPrefs.DeleteKey("8ArcheanEra");
                PlayerPrefs.DeleteKey("7ArcheanEra");
                PlayerPrefs.DeleteKey("6ArcheanEra");
                PlayerPrefs.DeleteKey("5ArcheanEra");
                PlayerPrefs.DeleteKey("4ArcheanEra");
                PlayerPrefs.DeleteKey("3ArcheanEra");
                PlayerPrefs.DeleteKey("2ArcheanEra");
                PlayerPrefs.DeleteKey("1ArcheanEra");
            }
            if (PlayerPrefs.GetInt("10PaleozoicEra", 0) == 1)
            {
                VariablesManager.LevelCompleted(4);
                PlayerPrefs.DeleteKey("10PaleozoicEra");
                PlayerPrefs.DeleteKey("9PaleozoicEra");
                PlayerPrefs.DeleteKey("8PaleozoicEra");
                PlayerPrefs.DeleteKey("7PaleozoicEra");
                PlayerPrefs.DeleteKey("6PaleozoicEra");
                PlayerPrefs.DeleteKey("5PaleozoicEra");
                PlayerPrefs.DeleteKey("4PaleozoicEra");
                PlayerPrefs.DeleteKey("3PaleozoicEra");
                PlayerPrefs.DeleteKey("2PaleozoicEra");
                PlayerPrefs.DeleteKey("1PaleozoicEra");
            }
            if (PlayerPrefs.GetInt("10Tirassic", 0) == 1)
            {
                VariablesManager.LevelCompleted(6);
                PlayerPrefs.DeleteKey("10Tirassic");
                PlayerPrefs.DeleteKey("9Tirassic");
                PlayerPrefs.DeleteKey("8Tirassic");
                PlayerPrefs.DeleteKey("7Tirassic");
                PlayerPrefs.DeleteKey("6Tirassic");
                PlayerPrefs.DeleteKey("5Tirassic");
                PlayerPrefs.DeleteKey("4Tirassic");
                PlayerPrefs.DeleteKey("3Tirassic");
                PlayerPrefs.DeleteKey("2Tirassic");
                PlayerPrefs.DeleteKey("1Tirassic");
            }
            if (PlayerPrefs.GetInt("10Jurassic", 0) == 1)
            {
                VariablesManager.LevelCompleted(8);
                PlayerPrefs.DeleteKey("10Jurassic");
                PlayerPrefs.DeleteKey("9Jurassic");
                PlayerPrefs.DeleteKey("8Jurassic");
                PlayerPrefs.DeleteKey("7Jurassic");
                PlayerPrefs.DeleteKey("6Jurassic");
                PlayerPrefs.DeleteKey("5Jurassic");
                PlayerPrefs.DeleteKey("4Jurassic");
                PlayerPrefs.DeleteKey("3Jurassic");
                PlayerPrefs.DeleteKey("2Jurassic");
                PlayerPrefs.DeleteKey("1Jurassic");
            }
            if (PlayerPrefs.GetInt("10Cretaceous", 0) == 1)
            {
                VariablesManager.LevelCompleted(10);
                PlayerPrefs.DeleteKey("10Cretaceous");
                PlayerPrefs.DeleteKey("9Cretaceous");
                PlayerPrefs.DeleteKey("8Cretaceous");
                PlayerPrefs.DeleteKey("7Cretaceous");
                PlayerPrefs.DeleteKey("6Cretaceous");
                PlayerPrefs.DeleteKey("5Cretaceous");
                PlayerPrefs.DeleteKey("4Cretaceous");
                PlayerPrefs.DeleteKey("3Cretaceous");
                PlayerPrefs.DeleteKey("2Cretaceous");
                PlayerPrefs.DeleteKey("1Cretaceous");
            }
            if (PlayerPrefs.GetInt("10Paleogene", 0) == 1)
            {
                VariablesManager.LevelCompleted(12);
                PlayerPrefs.DeleteKey("10Paleogene");
                PlayerPrefs.DeleteKey("9Paleogene");
                PlayerPrefs.DeleteKey("8Paleogene");
                PlayerPrefs.DeleteKey("7Paleogene");
                PlayerPrefs.DeleteKey("6Paleogene");
                PlayerPrefs.DeleteKey("5Paleogene");
                PlayerPrefs.DeleteKey("4Paleogene");
                PlayerPrefs.DeleteKey("3Paleogene");
                PlayerPrefs.DeleteKey("2Paleogene");
                PlayerPrefs.DeleteKey("1Paleogene");
            }
            if (PlayerPrefs.GetInt("10Neogene", 0) == 1)
            {
                VariablesManager.LevelCompleted(14);
                PlayerPrefs.DeleteKey("10Neogene");
                PlayerPrefs.DeleteKey("9Neogene");
                PlayerPrefs.DeleteKey("8Neogene");
                PlayerPrefs.DeleteKey("7Neogene");
                PlayerPrefs.DeleteKey("6Neogene");
                PlayerPrefs.DeleteKey("5Neogene");
                PlayerPrefs.DeleteKey("4Neogene");
                PlayerPrefs.DeleteKey("3Neogene");
                PlayerPrefs.DeleteKey("2Neogene");
                PlayerPrefs.DeleteKey("1Neogene");
            }
            if (PlayerPrefs.GetInt("10Quaternary", 0) == 1)
            {
                VariablesManager.LevelCompleted(16);
                PlayerPrefs.DeleteKey("10Quaternary");
                PlayerPrefs.DeleteKey("9Quaternary");
                PlayerPrefs.DeleteKey("8Quaternary");
                PlayerPrefs.DeleteKey("7Quaternary");
                PlayerPrefs.DeleteKey("6Quaternary");
                PlayerPrefs.DeleteKey("5Quaternary");
                PlayerPrefs.DeleteKey("4Quaternary");
                PlayerPrefs.DeleteKey("3Quaternary");
                PlayerPrefs.DeleteKey("2Quaternary");
                PlayerPrefs.DeleteKey("1Quaternary");
            }
            if (PlayerPrefs.GetInt("10IceEra", 0) == 1)
            {
                VariablesManager.LevelCompleted(18);
                PlayerPrefs.DeleteKey("10IceEra");
                PlayerPrefs.DeleteKey("9IceEra");
                PlayerPrefs.DeleteKey("8IceEra");
                PlayerPrefs.DeleteKey("7IceEra");
                PlayerPrefs.DeleteKey("6IceEra");
                PlayerPrefs.DeleteKey("5IceEra");
                PlayerPrefs.DeleteKey("4IceEra");
                PlayerPrefs.DeleteKey("3IceEra");
                PlayerPrefs.DeleteKey("2IceEra");
                PlayerPrefs.DeleteKey("1IceEra");
            }
            // Each old dinosaur key is checked on its own. Some are turned into a fixed amount
            // through ModifyCoins (150, 475 or 325 here) and the rest into BuyDino with a
            // lowercase id. A key that holds anything other than 1 is left in place.
            if (PlayerPrefs.GetInt("DARK T-REX", 0) == 1)
            {
                VariablesManager.ModifyCoins(150);
                PlayerPrefs.DeleteKey("DARK T-REX");
            }
            if (PlayerPrefs.GetInt("RED T-REX", 0) == 1)
            {
                VariablesManager.BuyDino("redtrex");
                PlayerPrefs.DeleteKey("RED T-REX");
            }
            if (PlayerPrefs.GetInt("GREEN T-REX", 0) == 1)
            {
                VariablesManager.ModifyCoins(150);
                PlayerPrefs.DeleteKey("GREEN T-REX");
            }
            if (PlayerPrefs.GetInt("TRICERATOPS", 0) == 1)
            {

                // In this block the key is deleted before BuyDino runs, while the red T-rex block
                // deletes it after; both steps run together, so the stored result is the same.
                PlayerPrefs.DeleteKey("TRICERATOPS");
                VariablesManager.BuyDino("triceratops");
            }
            if (PlayerPrefs.GetInt("TRACHODON", 0) == 1)
            {
                PlayerPrefs.DeleteKey("TRACHODON");
                VariablesManager.BuyDino("trachodon");
            }
            if (PlayerPrefs.GetInt("PINK TRACHODON", 0) == 1)
            {
                PlayerPrefs.DeleteKey("PINK TRACHODON");
                VariablesManager.BuyDino("pinktrachodon");
            }
            if (PlayerPrefs.GetInt("VELOCIRAPTOR", 0) == 1)
            {
                PlayerPrefs.DeleteKey("VELOCIRAPTOR");
                VariablesManager.BuyDino("velociraptor");
            }
            if (PlayerPrefs.GetInt("CARNOTAURUS", 0) == 1)
            {
                VariablesManager.ModifyCoins(475);
                PlayerPrefs.DeleteKey("CARNOTAURUS");
            }
            if (PlayerPrefs.GetInt("STEGOSAURUS", 0) == 1)
            {
                PlayerPrefs.DeleteKey("STEGOSAURUS");
                VariablesManager.BuyDino("stegosaurus");
            }
            if (PlayerPrefs.GetInt("DOMESTICATED T-REX", 0) == 1)
            {
                VariablesManager.ModifyCoins(325);
                PlayerPrefs.DeleteKey("DOMESTICATED T-REX");
            }
            if (PlayerPrefs.GetInt("PROTOCERATOPS", 0) == 1)
            {
                VariablesManager.ModifyCoins(475);
                PlayerPrefs.DeleteKey("PROTOCERATOPS");
            }
            // Removing the gate key stops the whole migration from running again for this save,
            // also when the Archean era is only partly done.
            PlayerPrefs.DeleteKey("2ArcheanEra");
            // The alert uses localized strings and appears once per converted save, because the
            // gate key was deleted just above and the method does nothing on later starts.
            AndroidNativeFunctions.ShowAlert(LanguageManager.GetString(LanguageManager.detailsactualization),LanguageManager.GetString(LanguageManager.actualization), LanguageManager.GetString(LanguageManager.ok), null, null, null); 
        }
    }
    /// <summary>
    /// Loads Main after a one-second wait and copies the load progress to the slider every frame.
    /// </summary>
    IEnumerator ChargeMain()
    {
        yield return new WaitForSeconds(1);

        try
        {
            // This is a single-mode async load. When Main activates, this scene and its objects
            // are unloaded, which ends the coroutine and the endless loop below.
            ao = SceneManager.LoadSceneAsync("Main");
        }
        catch (System.Exception)
        {
            // If starting the async load throws, the code falls back to a blocking load and the
            // coroutine stops, because ao would not be set.
            SceneManager.LoadScene("Main");
            yield break;
        }


        while (true)
        {
            // Unity reports progress up to 0.9 while loading and reaches 1 only at activation, so
            // the slider can stop near 90% before Main appears.
            progressBar.value = ao.progress;
            yield return null;
        }
    }
}
