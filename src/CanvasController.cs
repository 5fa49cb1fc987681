/*
 * Drives the customisation menu's buttons, panels and character choice. Start launches a
 * background connectivity check, sets the stored "ArtsNum" count to at least 3, starts menu music
 * and resets the ad counter. CharacterButtonActive remaps the pressed character button, stores the
 * result in character and swaps the visible button set. It then calls SetPlayGround, which shows
 * only that character's items and figure. SelectedButton highlights a tab, shows the matching bar,
 * and shows an ad on every sixth call.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasController : MonoBehaviour {
    public GameObject[] colorPalet;
    public GameObject wsip;
    public GameObject[] UIButtons;
    public GameObject[] ShowBar;
    public GameObject[] ShowBar1;
    /// <summary>
    /// CharItems and Chr are indexed with character - 1, so each needs at least five entries.
    /// </summary>
    public GameObject[] CharItems;
    public GameObject[] Chr;
    public int SelectButon;
    /// <summary>
    /// Holds 1 to 5 once a character is chosen; ClickDefault also writes it directly.
    /// </summary>
    public int character;
    public bool isStageClear = true;
    public int position;



    SoundController sc;
    public Canvas can;
    public bool IsNet;
    /// <summary>
    /// Static, so the click count is shared by every instance; Start resets it to 1.
    /// </summary>
    static int trackAd;
    private bool checkShow;
    public GameObject tatorial;

    // Use this for initialization
    private void Start () {
        StartCoroutine(checkInternetConnection((isConnected) => {

        }));
        // GetInt returns 0 when the key is absent, so on a first run 3 is stored.
        int num = PlayerPrefs.GetInt("ArtsNum");
        if (num < 3) PlayerPrefs.SetInt("ArtsNum", 3);
        sc = FindObjectOfType<SoundController>();
        sc.MenuMusicPlay();
        position = 1;
        trackAd = 1;

    }

    // Update is called once per frame
    void Update () {
	
	}
    /// <summary>
    /// The value of buton must be a valid index into UIButtons and, for characters 1 and 2, into
    /// ShowBar or ShowBar1.
    /// </summary>
    public void SelectedButton(int buton)
    {

        if(buton == 1||buton == 2) {
        wsip.SetActive(true);
         }
        else
        {
            wsip.SetActive(false);
        }

        // All buttons are dimmed to semi-transparent white before the chosen one is set to opaque
        // yellow, so only one stays highlighted.
        for (int i = 0; i < UIButtons.Length; i++)
        {
            UIButtons[i].GetComponent<Image>().color = new Color32(255, 255, 255, 100);
        }
        UIButtons[buton].GetComponent<Image>().color = new Color32(241, 255, 0, 255);
        print("Character is " + character);
        colorPalet[0].SetActive(false);
        colorPalet[1].SetActive(false);
        // Starting from 1, the counter reaches 7 on the sixth call. That call shows an ad, loads
        // the next one and resets the counter.
        trackAd++;
        if (trackAd > 6)
        {
            adManager.Instance.ShowAd();
            adManager.Instance.LoadAd();
            trackAd = 1;
        }


        sc.ButtonClickPlay();
        if (buton >= 3 && buton <= 5)
        {
            position = 2;
        }
        else
            position = 1;
        // Character 1 uses ShowBar and character 2 uses ShowBar1; other characters get no bar.
        if (character == 1) {
            for (int i = 0; i < ShowBar.Length; i++)
            {
                ShowBar[i].SetActive(false);
            }
            ShowBar[buton].SetActive(true);
            print("show bar is active");
        }

		if (character == 2) {
			for (int i = 0; i < ShowBar1.Length; i++)
			{
				ShowBar1[i].SetActive(false);
			}
			ShowBar1[buton].SetActive(true);
			print("show bar is active");

            UIButtons[14].SetActive(false);


        }

		SelectButon = buton;
		
    }
   


/// <summary>
/// Buttons 2 and 3 are swapped: pressing 2 stores character 3, which takes the boy layout and makes
/// playGame use BackGround2.
/// </summary>
public void CharacterButtonActive(int chr1)
    {
        if (!checkShow)
        {
            checkShow = true;
        }
        sc.ButtonClickPlay();
        if (chr1 == 2)
            chr1 = 3;
        else if (chr1 == 3)
            chr1 = 2;
        character = chr1;


        if (chr1 ==1 ||chr1 ==2)
        {
            print("Girls");
            UIButtons[0].SetActive(false);
            UIButtons[1].SetActive(true);
            UIButtons[2].SetActive(true);
            UIButtons[3].SetActive(false);
            UIButtons[10].SetActive(false);
            UIButtons[11].SetActive(false);
            UIButtons[12].SetActive(false);
            UIButtons[13].SetActive(false);

        }
        else
        {
            print("boy");
            UIButtons[10].SetActive(false);
            UIButtons[11].SetActive(true);
            UIButtons[12].SetActive(true);
            UIButtons[13].SetActive(false);
            UIButtons[0].SetActive(false);
            UIButtons[1].SetActive(false);
            UIButtons[2].SetActive(false);
            UIButtons[3].SetActive(false);
            UIButtons[14].SetActive(false);
            UIButtons[15].SetActive(false);
        }

        SetPlayGround();
    }

    /// <summary>
    /// Character must be 1 to 5. For example, 3 hides all five entries and then shows index 2 in
    /// both arrays.
    /// </summary>
    public void SetPlayGround()
    {
        print("char is "+character);
        CharItems[0].SetActive(false);
        CharItems[1].SetActive(false);
        CharItems[2].SetActive(false);
        CharItems[3].SetActive(false);
        CharItems[4].SetActive(false);
        Chr[0].SetActive(false);
        Chr[1].SetActive(false);
        Chr[2].SetActive(false);
        Chr[3].SetActive(false);
        Chr[4].SetActive(false);

        CharItems[character - 1].SetActive(true);
        Chr[character - 1].SetActive(true);

    }

    public void playGame()
    {
		

		if (character == 3) {
			sc.BackGround2 ();
		}
		else
			sc.BackGround();
        sc.ButtonClickPlay();
		if (checkShow) {
		}
    }


    public void playGame1()
    {

        if (character == 3) {
            sc.BackGround2();
        } else
            sc.BackGround ();
        sc.ButtonClickPlay ();
        if (checkShow) {
        }
    }

    static System.Action<bool> be;



    public void Home()
    {
        SceneManager.LoadScene("Main");
    }

    /// <summary>
    /// The callback runs before IsNet is updated. A non-null WWW error counts as offline.
    /// </summary>
    IEnumerator checkInternetConnection(System.Action<bool> action)
    {
        print ("https://www.google.com/" + IsNet);
        WWW www = new WWW("https://www.google.com/");
        yield return www;
        if (www.error != null)
        {
            action (false);
            IsNet = false;
        }
        else
        {
            action(true);
            IsNet = true;
        }
	print ("https://www.google.com/" + IsNet);

	}
    /// <summary>
    /// Closes the tutorial panel and both colour palettes.
    /// </summary>
    public void Distor()
    {
        tatorial.SetActive(false);
        colorPalet[0].SetActive(false);
        colorPalet[1].SetActive(false);

    }
}
