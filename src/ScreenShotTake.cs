/*
 * Saves a snapshot of the current character design. TakeScreenShot gates the flow on checker, and
 * TakeScreenShotWithName bumps a per-character counter in PlayerPrefs, captures the screen under a
 * name built from that counter and the typed text, and starts a coroutine. One second later the
 * coroutine records the file name, plays the flash and sound, clears checker and calls SaveData,
 * which copies every option from the GameManager object into PlayerPrefs under keys built from the
 * same counter. After the flash, an ad and a saved notice follow, and closing the notice can open
 * a rating prompt.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using UnityEngine.UI;
using System;
public class ScreenShotTake : MonoBehaviour
{
    /// <summary>
    /// Set only inside the coroutines, just before SaveData, which needs it; calling SaveData
    /// before any capture has run leaves this unset.
    /// </summary>
    private GameObject GameManager;
    SoundController sc;
    public GameObject flash;
    public GameObject panel;
    public GameObject cam;
    public GameObject saved;
    public GameObject NoSavePanel;
    public Text name;

    public GameObject RateUs;
    public GameObject NeverButton;
    public Texture2D tex;
    /// <summary>
    /// Gates saving: TakeScreenShot opens the name panel only while this is true, and each finished
    /// save sets it back to false.
    /// </summary>
    public bool checker;
    /// <summary>
    /// Shared between TakeScreenShotWithName and the coroutines; they read it a second later, so it
    /// holds whatever the latest call wrote.
    /// </summary>
    private string FILENAME_PREFIX;

    GameObject CanvasControler;
    public GameObject NamePanel;
    /// <summary>
    /// Static, so the count of declined rating prompts survives scene reloads within one run but
    /// not an app restart.
    /// </summary>
    static int refusals;

    // Use this for initialization
    void Start()
    {
        sc = FindObjectOfType<SoundController>();
        CanvasControler = GameObject.FindGameObjectWithTag("CanvasController");
        

        // Re-shows the never button when this object is recreated after two or more refusals
        // earlier in the run.
        if (refusals > 1)
        {
            NeverButton.SetActive(true);
        }
    }
    
    public void TakeScreenShot()
    {
        print("inside");
        if (checker)
        {
            print("inside");

            NamePanel.SetActive(true);
        }
        else
        {
            NoSavePanel.SetActive(true);
        }
    }

    /// <summary>
    /// Both branches do the same steps and differ only in the Girl/Boy prefix and coroutine;
    /// character == 1 picks Girl.
    /// </summary>
    public void TakeScreenShotWithName()
    {
        NamePanel.SetActive(false);
        panel.SetActive(false);
        cam.SetActive(true);
        int num = 0;
        if (CanvasControler.GetComponent<CanvasController>().character == 1)
        {
            
            // Example: stored GirlNum 2 becomes 3, so with typed text "Doll" the prefix is
            // "Girl3?Doll" and the file name is the product name followed by that prefix.
            num = PlayerPrefs.GetInt("GirlNum");
            num++;
            PlayerPrefs.SetInt("GirlNum", num);
            FILENAME_PREFIX = "Girl" + num + "?" + name.text;
            string gameName = Application.productName;

            // Built from the same relative name passed to CaptureScreenshot, so an older file with
            // this name is removed before the new capture.
            string imagePath = Path.Combine(Application.persistentDataPath + "/", gameName + FILENAME_PREFIX);
            if (File.Exists(imagePath))
            {
                print("path");

                File.Delete(imagePath);
            }
            // The capture is not written at once, which is why the coroutine waits a second before
            // recording the result.
            ScreenCapture.CaptureScreenshot(gameName + FILENAME_PREFIX);
            StartCoroutine(delayedShare(imagePath, ""));
        }
        else
        {
            num = PlayerPrefs.GetInt("BoyNum");
            num++;
            PlayerPrefs.SetInt("BoyNum", num);
            FILENAME_PREFIX = "Boy" + num + "?" + name.text;
            string gameName = Application.productName;

            string imagePath = Path.Combine(Application.persistentDataPath + "/", gameName + FILENAME_PREFIX);
            if (File.Exists(imagePath))
            {
                print("path");

                File.Delete(imagePath);
            }
            ScreenCapture.CaptureScreenshot(gameName + FILENAME_PREFIX);
            StartCoroutine(delayedShare2(imagePath, ""));
        }
    }

    IEnumerator delayedShare(string screenShotPath, string text)
    {
        yield return new WaitForSeconds(1);

        // Reads back the counter just incremented in TakeScreenShotWithName, so the path key and
        // SaveData's keys share that index.
        int num = PlayerPrefs.GetInt("GirlNum");
        string gameName = Application.productName;

        PlayerPrefs.SetString("GirlPath" + num, gameName + FILENAME_PREFIX);
        // Must be set before SaveData, which dereferences this field for every option.
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
        flash.SetActive(true);
        // DisableFlash runs one second later and restores the panel, camera and ad flow.
        Invoke("DisableFlash", 1);
        sc.GameOver();
        // Once cleared, the next TakeScreenShot shows the no-save panel until something sets
        // checker again.
        checker = false;
        SaveData();
    }

    IEnumerator delayedShare2(string screenShotPath, string text)
    {
        yield return new WaitForSeconds(1);

        int num = PlayerPrefs.GetInt("BoyNum");
        string gameName = Application.productName;
        
        PlayerPrefs.SetString("BoyPath" + num, gameName + FILENAME_PREFIX);
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
        flash.SetActive(true);
        Invoke("DisableFlash", 1);
        sc.GameOver();
        checker = false;
        SaveData();
    }
    public void SaveData()
    {
        // Uses the counter already incremented for this capture, so the keys match the GirlPath or
        // BoyPath entry just stored. Suffixes like SC and SCAR stay distinct because the full
        // suffix follows the number.
        if (CanvasControler.GetComponent<CanvasController>().character == 1)
        {
            int num = PlayerPrefs.GetInt("GirlNum");
            
            PlayerPrefs.SetInt("Girl" + num + "P", GameManager.GetComponent<GameManager>().OptionNumPent);
            PlayerPrefs.SetString("Girl" + num + "PC", GameManager.GetComponent<GameManager>().OptionNumPentC);
            PlayerPrefs.SetInt("Girl" + num + "S", GameManager.GetComponent<GameManager>().OptionNumShirt);
            PlayerPrefs.SetString("Girl" + num + "SC", GameManager.GetComponent<GameManager>().OptionNumShirtC);
            PlayerPrefs.SetInt("Girl" + num + "H", GameManager.GetComponent<GameManager>().OptionNumHairs);
            PlayerPrefs.SetString("Girl" + num + "HC", GameManager.GetComponent<GameManager>().OptionNumHairsC);
            PlayerPrefs.SetInt("Girl" + num + "SH", GameManager.GetComponent<GameManager>().OptionNumShoes);
            PlayerPrefs.SetString("Girl" + num + "SHC", GameManager.GetComponent<GameManager>().OptionNumShoesC);
            PlayerPrefs.SetInt("Girl" + num + "E", GameManager.GetComponent<GameManager>().OptionNumEyes);
            PlayerPrefs.SetString("Girl" + num + "EC", GameManager.GetComponent<GameManager>().OptionNumEyesC);
            PlayerPrefs.SetInt("Girl" + num + "G", GameManager.GetComponent<GameManager>().OptionNumGlasses);
            PlayerPrefs.SetString("Girl" + num + "GC", GameManager.GetComponent<GameManager>().OptionNumGlassesC);
            PlayerPrefs.SetInt("Girl" + num + "BR", GameManager.GetComponent<GameManager>().OptionNumBrows);
            PlayerPrefs.SetInt("Girl" + num + "N", GameManager.GetComponent<GameManager>().OptionNumNose);
            PlayerPrefs.SetInt("Girl" + num + "B", GameManager.GetComponent<GameManager>().OptionNumBody);
            PlayerPrefs.SetInt("Girl" + num + "M", GameManager.GetComponent<GameManager>().OptionNumMouth);
            PlayerPrefs.SetInt("Girl" + num + "BC", GameManager.GetComponent<GameManager>().OptionNumBack);
            PlayerPrefs.SetInt("Girl" + num + "SCAR", GameManager.GetComponent<GameManager>().OptionNumScarf);
            PlayerPrefs.SetString("Girl" + num + "SCARC", GameManager.GetComponent<GameManager>().OptionNumScarfC);
            PlayerPrefs.SetInt("Girl" + num + "WINGS", GameManager.GetComponent<GameManager>().OptionNumWings);
            PlayerPrefs.SetString("Girl" + num + "WINGSC", GameManager.GetComponent<GameManager>().OptionNumWingsC);
            PlayerPrefs.SetInt("Girl" + num + "ACCS", GameManager.GetComponent<GameManager>().OptionNumAccess);
            PlayerPrefs.SetString("Girl" + num + "ACCSC", GameManager.GetComponent<GameManager>().OptionNumAccessC);
            PlayerPrefs.SetInt("Girl" + num + "GLO", GameManager.GetComponent<GameManager>().OptionNumGloves);
            PlayerPrefs.SetString("Girl" + num + "GLOC", GameManager.GetComponent<GameManager>().OptionNumGlovesC);
            PlayerPrefs.SetString("Girl" + num + "BaseColor", GameManager.GetComponent<GameManager>().BaseColor);
            PlayerPrefs.SetString("Girl" + num + "BackGColor", GameManager.GetComponent<GameManager>().BackGroundColor);

        }
        else
        {
            int num = PlayerPrefs.GetInt("BoyNum");

            PlayerPrefs.SetInt("Boy" + num + "P", GameManager.GetComponent<GameManager>().OptionNumPent);
            PlayerPrefs.SetString("Boy" + num + "PC", GameManager.GetComponent<GameManager>().OptionNumPentC);
            PlayerPrefs.SetInt("Boy" + num + "S", GameManager.GetComponent<GameManager>().OptionNumShirt);
            PlayerPrefs.SetString("Boy" + num + "SC", GameManager.GetComponent<GameManager>().OptionNumShirtC);
            PlayerPrefs.SetInt("Boy" + num + "H", GameManager.GetComponent<GameManager>().OptionNumHairs);
            PlayerPrefs.SetString("Boy" + num + "HC", GameManager.GetComponent<GameManager>().OptionNumHairsC);
            PlayerPrefs.SetInt("Boy" + num + "SH", GameManager.GetComponent<GameManager>().OptionNumShoes);
            PlayerPrefs.SetString("Boy" + num + "SHC", GameManager.GetComponent<GameManager>().OptionNumShoesC);
            PlayerPrefs.SetInt("Boy" + num + "E", GameManager.GetComponent<GameManager>().OptionNumEyes);
            PlayerPrefs.SetString("Boy" + num + "EC", GameManager.GetComponent<GameManager>().OptionNumEyesC);
            PlayerPrefs.SetInt("Boy" + num + "G", GameManager.GetComponent<GameManager>().OptionNumGlasses);
            PlayerPrefs.SetString("Boy" + num + "GC", GameManager.GetComponent<GameManager>().OptionNumGlassesC);
            PlayerPrefs.SetInt("Boy" + num + "BR", GameManager.GetComponent<GameManager>().OptionNumBrows);
            PlayerPrefs.SetInt("Boy" + num + "N", GameManager.GetComponent<GameManager>().OptionNumNose);
            PlayerPrefs.SetInt("Boy" + num + "B", GameManager.GetComponent<GameManager>().OptionNumBody);
            PlayerPrefs.SetInt("Boy" + num + "M", GameManager.GetComponent<GameManager>().OptionNumMouth);
            PlayerPrefs.SetInt("Boy" + num + "BC", GameManager.GetComponent<GameManager>().OptionNumBack);
            PlayerPrefs.SetInt("Boy" + num + "SCAR", GameManager.GetComponent<GameManager>().OptionNumScarf);
            PlayerPrefs.SetString("Boy" + num + "SCARC", GameManager.GetComponent<GameManager>().OptionNumScarfC);
            PlayerPrefs.SetInt("Boy" + num + "WINGS", GameManager.GetComponent<GameManager>().OptionNumWings);
            PlayerPrefs.SetString("Boy" + num + "WINGSC", GameManager.GetComponent<GameManager>().OptionNumWingsC);
            PlayerPrefs.SetInt("Boy" + num + "ACCS", GameManager.GetComponent<GameManager>().OptionNumAccess);
            PlayerPrefs.SetString("Boy" + num + "ACCSC", GameManager.GetComponent<GameManager>().OptionNumAccessC);
            PlayerPrefs.SetInt("Boy" + num + "GLO", GameManager.GetComponent<GameManager>().OptionNumGloves);
            PlayerPrefs.SetString("Boy" + num + "GLOC", GameManager.GetComponent<GameManager>().OptionNumGlovesC);
            PlayerPrefs.SetString("Boy" + num + "BaseColor", GameManager.GetComponent<GameManager>().BaseColor);
            PlayerPrefs.SetString("Boy" + num + "BackGColor", GameManager.GetComponent<GameManager>().BackGroundColor);
        }

        print("end");
        
    }
    /// <summary>
    /// Undoes what TakeScreenShotWithName did to the panel and camera, shows an ad then loads the
    /// next one, and shows the saved notice.
    /// </summary>
    public void DisableFlash()
    {
        flash.SetActive(false);
        panel.SetActive(true);
        cam.SetActive(false);
        adManager.Instance.ShowAd();
        adManager.Instance.LoadAd();
        saved.SetActive(true);
    }
    public void DisableSaved()
    {
        saved.SetActive(false);
        // Rating prompt appears one second after the saved notice is closed.
        Invoke("Rate", 1);
    }
    public void DisableUnSaved()
    {
        NoSavePanel.SetActive(false);
    }
    public void Rate()
    {
        // A stored value of 1, written by RateYes or RateNever, suppresses the prompt for good.
        int i = PlayerPrefs.GetInt("Rate");
        if (i != 1)
        {
            RateUs.SetActive(true);
        }
    }
    public void RateNo()
    {
        RateUs.SetActive(false);
        // The never button appears from the second refusal on.
        refusals++;
        if (refusals > 1)
        {
            NeverButton.SetActive(true);
        }
    }
    public void RateYes()
    {
        // Without a connection nothing happens and the prompt stays open.
        if(CanvasControler.GetComponent<CanvasController>().IsNet)
        {
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.doll.maker.avatar.creator");
            RateUs.SetActive(false);
            PlayerPrefs.SetInt("Rate", 1);
        }
        
    }
    public void RateNever()
    {
        RateUs.SetActive(false);
        PlayerPrefs.SetInt("Rate", 1);
    }

}
