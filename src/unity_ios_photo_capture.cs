/*
 * Saves a snapshot of the current character. TakeScreenShot hides the panel and banner, shows the
 * camera object, raises a per-character counter in PlayerPrefs and has ScreenCapture write a file
 * named from the product name plus "Girl" or "Boy" and that counter. A coroutine then waits a
 * second, stores the file name under a path key, shows the flash and calls SaveData. SaveData
 * copies the GameManager's option values to keys built from the same counter. Start must run first
 * so that sc and CanvasControler are set, and checker must be set to true before each save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using AOT;

public sealed class MonoPInvokeCallbackAttribute : System.Attribute
{
    public MonoPInvokeCallbackAttribute(Type type) { }
}

public class CaptureAndSaveScreen : MonoBehaviour
{
    /// <summary>
    /// Assigned only in the coroutines, so SaveData depends on one of them having run first.
    /// </summary>
    GameObject GameManager;

    SoundController sc;

	public GameObject flash,panel,cam,saved,NoSavePanel;
	public Texture2D tex;
	public bool checker;


	/// <summary>
	/// Set in TakeScreenShot and read again a second later by the coroutine, e.g. "Girl3".
	/// </summary>
	private string FILENAME_PREFIX;

    GameObject CanvasControler;
	// Use this for initialization
	void Start () {

        sc = FindObjectOfType<SoundController>();
        CanvasControler= GameObject.FindGameObjectWithTag("CanvasController");

    }

	public void TakeScreenShot()
	{
		print("inside");
		// Nothing happens unless checker is set. It is cleared at once, so taps during the
		// one-second wait start no other save.
		if (checker)
		{
			checker = false;
			print("inside");

			panel.SetActive(false);
			adManager.Instance.HideBanner();
			cam.SetActive(true);

            int num = 0;

            // A character value of 1 uses the Girl counter and keys, and any other value uses the
            // Boy ones.
            if(CanvasControler.GetComponent<CanvasController>().character == 1)
            {
                num = PlayerPrefs.GetInt("GirlNum");
                // Example: with GirlNum unset, GetInt returns 0 and this gives 1, so the name is
                // "Girl1" and the later path key is "GirlPath1".
                num += 1;
                PlayerPrefs.SetInt("GirlNum", num);
                FILENAME_PREFIX = "Girl" + num;
                string gameName = Application.productName;
                // Any file already at this name is deleted before the capture, so the screenshot
                // that follows is written fresh.
                var screenShotPath1 = Path.Combine(Application.persistentDataPath + "/", gameName + FILENAME_PREFIX);

                if (File.Exists(screenShotPath1))
                {
                    print("path");
                    File.Delete(screenShotPath1);
                }



                // The capture is taken at the end of the frame, which is why the panel and banner
                // are hidden and the camera shown first.
                ScreenCapture.CaptureScreenshot(gameName + FILENAME_PREFIX);

                StartCoroutine(delayedShare(screenShotPath1, String.Empty));

            }
            else
            {
                num = PlayerPrefs.GetInt("BoyNum");
                num += 1;
                PlayerPrefs.SetInt("BoyNum", num);
                FILENAME_PREFIX = "Boy" + num;
                string gameName = Application.productName;
                var screenShotPath1 = Path.Combine(Application.persistentDataPath + "/", gameName + FILENAME_PREFIX);

                if (File.Exists(screenShotPath1))
                {
                    print("path");
                    File.Delete(screenShotPath1);
                }



                ScreenCapture.CaptureScreenshot(gameName + FILENAME_PREFIX);

                StartCoroutine(delayedShare2(screenShotPath1, String.Empty));


            }

        }

	}



	private IEnumerator delayedShare(string screenShotPath, string text)
	{
        // Waits one second before recording the save, leaving the capture time to be written.
        yield return new WaitForSeconds(1);

        // This reads the counter already raised in TakeScreenShot, so i matches the number in
        // FILENAME_PREFIX.
        int i = PlayerPrefs.GetInt("GirlNum");

        string gameName = Application.productName;

        // Stores only the file name, not the full path, e.g. "GirlPath1" maps to the product name
        // plus "Girl1".
        PlayerPrefs.SetString("GirlPath" + i,gameName + FILENAME_PREFIX);
        // Looked up here because SaveData, called below, reads every option from this object.
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
        flash.SetActive(true);
        // DisableFlash runs one second later and restores the UI that TakeScreenShot hid.
        Invoke("DisableFlash", 1f);
        sc.GameOver();
        checker = false;
        SaveData();
    }



    private IEnumerator delayedShare2(string screenShotPath, string text)
    {
        yield return new WaitForSeconds(1);

        // Mirrors delayedShare but uses the BoyNum counter and BoyPath keys.
        int i = PlayerPrefs.GetInt("BoyNum");

        string gameName = Application.productName;

        PlayerPrefs.SetString("BoyPath" + i, gameName + FILENAME_PREFIX);

        GameManager = GameObject.FindGameObjectWithTag("GameManager");

        flash.SetActive(true);
        Invoke("DisableFlash", 1f);
        sc.GameOver();
        checker = false;
        SaveData();
    }


    /// <summary>
    /// Writes each option as an int under a suffix key and, for some options, a string under that
    /// suffix plus "C", e.g. counter 2 with the shirt option gives "Boy2S" and "Boy2SC".
    /// </summary>
    public void SaveData()
    {
        // Checks the character again, so it must not change between TakeScreenShot and this call,
        // or the keys would go to the other counter.
        if (CanvasControler.GetComponent<CanvasController>().character == 1)
        {

            // Reads the counter that TakeScreenShot raised, so every key from one save shares the
            // number in its file name.
            int i = PlayerPrefs.GetInt("GirlNum");

            PlayerPrefs.SetInt("Girl" + i + "P", GameManager.GetComponent<GameManager>().OptionNumPent);
            PlayerPrefs.SetString("Girl" + i + "PC", GameManager.GetComponent<GameManager>().OptionNumPentC);

            PlayerPrefs.SetInt("Girl" + i + "S", GameManager.GetComponent<GameManager>().OptionNumShirt);
            PlayerPrefs.SetString("Girl" + i + "SC", GameManager.GetComponent<GameManager>().OptionNumShirtC);
            PlayerPrefs.SetInt("Girl" + i + "H", GameManager.GetComponent<GameManager>().OptionNumHairs);
            PlayerPrefs.SetString("Girl" + i + "HC", GameManager.GetComponent<GameManager>().OptionNumHairsC);
            PlayerPrefs.SetInt("Girl" + i + "SH", GameManager.GetComponent<GameManager>().OptionNumShoes);
            PlayerPrefs.SetString("Girl" + i + "SHC", GameManager.GetComponent<GameManager>().OptionNumShoesC);
            PlayerPrefs.SetInt("Girl" + i + "E", GameManager.GetComponent<GameManager>().OptionNumEyes);
            PlayerPrefs.SetString("Girl" + i + "EC", GameManager.GetComponent<GameManager>().OptionNumEyesC);
            PlayerPrefs.SetInt("Girl" + i + "G", GameManager.GetComponent<GameManager>().OptionNumGlasses);
            PlayerPrefs.SetString("Girl" + i + "GC", GameManager.GetComponent<GameManager>().OptionNumGlassesC);
            PlayerPrefs.SetInt("Girl" + i + "BR", GameManager.GetComponent<GameManager>().OptionNumBrows);
            PlayerPrefs.SetInt("Girl" + i + "N", GameManager.GetComponent<GameManager>().OptionNumNose);
            PlayerPrefs.SetInt("Girl" + i + "B", GameManager.GetComponent<GameManager>().OptionNumBody);
            PlayerPrefs.SetInt("Girl" + i + "M", GameManager.GetComponent<GameManager>().OptionNumMouth);
            // "BC" holds the back option as an int, and it is not a string partner of the body key
            // "B".
            PlayerPrefs.SetInt("Girl" + i + "BC", GameManager.GetComponent<GameManager>().OptionNumBack);
        }
        else
        {
            int i = PlayerPrefs.GetInt("BoyNum");

            PlayerPrefs.SetInt("Boy" + i + "P", GameManager.GetComponent<GameManager>().OptionNumPent);
            PlayerPrefs.SetString("Boy" + i + "PC", GameManager.GetComponent<GameManager>().OptionNumPentC);

            PlayerPrefs.SetInt("Boy" + i + "S", GameManager.GetComponent<GameManager>().OptionNumShirt);
            PlayerPrefs.SetString("Boy" + i + "SC", GameManager.GetComponent<GameManager>().OptionNumShirtC);
            PlayerPrefs.SetInt("Boy" + i + "H", GameManager.GetComponent<GameManager>().OptionNumHairs);
            PlayerPrefs.SetString("Boy" + i + "HC", GameManager.GetComponent<GameManager>().OptionNumHairsC);
            PlayerPrefs.SetInt("Boy" + i + "SH", GameManager.GetComponent<GameManager>().OptionNumShoes);
            PlayerPrefs.SetString("Boy" + i + "SHC", GameManager.GetComponent<GameManager>().OptionNumShoesC);
            PlayerPrefs.SetInt("Boy" + i + "E", GameManager.GetComponent<GameManager>().OptionNumEyes);
            PlayerPrefs.SetString("Boy" + i + "EC", GameManager.GetComponent<GameManager>().OptionNumEyesC);
            PlayerPrefs.SetInt("Boy" + i + "G", GameManager.GetComponent<GameManager>().OptionNumGlasses);
            PlayerPrefs.SetString("Boy" + i + "GC", GameManager.GetComponent<GameManager>().OptionNumGlassesC);
            PlayerPrefs.SetInt("Boy" + i + "BR", GameManager.GetComponent<GameManager>().OptionNumBrows);
            PlayerPrefs.SetInt("Boy" + i + "N", GameManager.GetComponent<GameManager>().OptionNumNose);
            PlayerPrefs.SetInt("Boy" + i + "B", GameManager.GetComponent<GameManager>().OptionNumBody);
            PlayerPrefs.SetInt("Boy" + i + "M", GameManager.GetComponent<GameManager>().OptionNumMouth);
            PlayerPrefs.SetInt("Boy" + i + "BC", GameManager.GetComponent<GameManager>().OptionNumBack);
        }

        print("end");

    }


	/// <summary>
	/// Undoes the hiding done in TakeScreenShot, then runs the ad calls and shows the saved notice.
	/// </summary>
	public void DisableFlash()
	{
		flash.SetActive(false);

		panel.SetActive(true);
		cam.SetActive(false);
		adManager.Instance.ShowAd();
		adManager.Instance.LoadAd(true);
        adManager.Instance.LoadBanners();

		saved.SetActive(true);

		// DisableSaved hides the notice two seconds later.
		Invoke("DisableSaved",2f);
	}

    public void DisableSaved()
    {
        saved.SetActive(false);
    }

	public void DisableUnSaved()
	{
	}
}
