/*
 * Drives a two-character dress-up screen. UI callbacks pick an item index, OptionNum. Replacement
 * reads the part and character from the CanvasController, shows that one item in the matching
 * array and records it in an OptionNum* field, while the Remove methods hide every item of one
 * slot and reset it to -1. Colors arrive as nine-digit strings, are parsed in three-digit groups
 * into a Color32 for the chosen item, background or base body, and are kept in the *C fields.
 * NextChar, NextStageOpen, startNextStage and edit step through the finish flow with timed Invoke
 * calls and canvas render-mode changes, and the home and gallery methods switch panels or reload
 * scene 0; Start must run before any callback because it finds the CanvasController,
 * SoundController and ScreenShotTake that nearly every method uses.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement; 
using UnityEngine.SocialPlatforms;


/// <summary>
/// A MonoBehaviour, so Start runs and Invoke, CancelInvoke and StartCoroutine work. The public
/// arrays are filled in the Inspector and indexed directly by OptionNum, so each must have an entry
/// for every index the UI can send for that slot.
/// </summary>
public class GameManager : MonoBehaviour
{

	/// <summary>
	/// Base body sprites tinted by BAseColorChange: BaseFemale when the character is 1, BaseMale
	/// for any other value.
	/// </summary>
	public GameObject BaseFemale;
	public GameObject BaseMale;
	/// <summary>
	/// Sprite tinted when a color is chosen for part 6; it is separate from the BGs pattern objects
	/// that Replacement toggles.
	/// </summary>
	public GameObject BackColor;
	/// <summary>
	/// Indexed by character number minus one in StartNewGame, so entry 0 belongs to character 1 and
	/// entry 1 to character 2.
	/// </summary>
	public GameObject[] buttom;
	public GameObject panelHome;
	public GameObject Gallery;
	public GameObject MainPanel;
	public GameObject loading;
	/// <summary>
	/// Shared by both characters; part 6 in either character branch of Replacement toggles these
	/// same objects.
	/// </summary>
	public GameObject[] BGs;
	public GameObject editButton;
	public GameObject ShareButton;
	public GameObject SaveButton;
	/// <summary>
	/// Only entries 0 and 1 are used, and they are always shown or hidden together.
	/// </summary>
	public GameObject[] colorPalet;
	/// <summary>
	/// Its render mode switches between ScreenSpaceCamera and ScreenSpaceOverlay during the finish
	/// flow started by NextChar.
	/// </summary>
	public Canvas can;
	public GameObject ManuPanel;
	public GameObject[] DoneButtons;
	/// <summary>
	/// NextStageOpen shows entry 0 after the 5-second delay, and startNextStage swaps it for entry
	/// 1.
	/// </summary>
	public GameObject[] NextButtons;
	/// <summary>
	/// Part arrays for character 1, one GameObject per selectable item. Replacement hides all
	/// entries and then shows index OptionNum, so each array keeps at most one active item through
	/// it.
	/// </summary>
	public GameObject[] BodyChar1;
	public GameObject[] EyesChar1;
	public GameObject[] EyesBrowsChar1;
	public GameObject[] MouthChar1;
	public GameObject[] NoseChar1;
	public GameObject[] LipsChar1;
	public GameObject[] PentsChar1;
	public GameObject[] ShirtsChar1;
	public GameObject[] ShoesChar1;
	public GameObject[] HairsChar1;
	public GameObject[] GlassesChar1;
	public GameObject[] ScarfChar1;
	public GameObject[] WingsChar1;
	public GameObject[] AccessChar1;
	public GameObject[] GlovesChar1;
	/// <summary>
	/// Part arrays for character 2, used with the same part codes as the character 1 arrays
	/// whenever the CanvasController reports character 2.
	/// </summary>
	public GameObject[] BodyChar2;
	public GameObject[] EyesChar2;
	public GameObject[] EyesBrowsChar2;
	public GameObject[] MouthChar2;
	public GameObject[] NoseChar2;
	public GameObject[] LipsChar2;
	public GameObject[] PentsChar2;
	public GameObject[] ShirtsChar2;
	public GameObject[] ShoesChar2;
	public GameObject[] HairsChar2;
	public GameObject[] GlassesChar2;
	public GameObject[] ScarfChar2;
	public GameObject[] WingsChar2;
	public GameObject[] AccessChar2;
	public GameObject[] GlovesChar2;
	/// <summary>
	/// Index of the item the UI last picked; this class never assigns it. Replacement skips all
	/// work on -1, but ColorChangeHairs and SwipLayer use it as an index without that check.
	/// </summary>
	public int OptionNum;
	/// <summary>
	/// Chosen index per slot, where -1 means nothing is chosen. Replacement sets these fields and
	/// the matching Remove method puts them back to -1.
	/// </summary>
	public int OptionNumPent = -1;
	public int OptionNumShirt = -1;
	public int OptionNumShoes = -1;
	public int OptionNumHairs = -1;
	public int OptionNumNose = -1;
	public int OptionNumEyes = -1;
	public int OptionNumMouth = -1;
	public int OptionNumBody = -1;
	public int OptionNumGlasses = -1;
	public int OptionNumBrows = -1;
	public int OptionNumBack = -1;
	public int OptionNumScarf = -1;
	public int OptionNumWings = -1;
	public int OptionNumAccess = -1;
	public int OptionNumGloves = -1;
	/// <summary>
	/// Color per slot as nine digits, three per channel in red, green, blue order. For example
	/// "255128000" parses to red 255, green 128, blue 0.
	/// </summary>
	public string OptionNumPentC = "000000000";
	public string OptionNumShirtC = "000000000";
	public string OptionNumShoesC = "000000000";
	public string OptionNumHairsC = "000000000";
	public string OptionNumEyesC = "000000000";
	public string OptionNumGlassesC = "000000000";
	public string OptionNumScarfC = "000000000";
	public string OptionNumWingsC = "000000000";
	public string OptionNumAccessC = "000000000";
	public string OptionNumGlovesC = "000000000";
	public string BackGroundColor = "000000000";
	public string BaseColor = "000000000";
	/// <summary>
	/// Found by tag in Start. It supplies SelectButon, the part code, and character, 1 or 2, which
	/// most methods here branch on.
	/// </summary>
	private GameObject CanvasControler;
	private SoundController sc;
	public GameObject share;
	/// <summary>
	/// Replacement sets its checker flag and HomePanelShow reads it.
	/// </summary>
	ScreenShotTake SST;

	/// <summary>
	/// Sets every slot back to -1 and every color to "255255255", which parses to 255, 255, 255,
	/// white. Public fields are serialized, so values saved in the scene would otherwise replace
	/// the field initializers; this also overwrites the "000000000" initializers.
	/// </summary>
	void Start()
	{
		OptionNumPent = -1;
		OptionNumShirt = -1;
		OptionNumShoes = -1;
		OptionNumHairs = -1;
		OptionNumNose = -1;
		OptionNumEyes = -1;
		OptionNumMouth = -1;
		OptionNumBody = -1;
		OptionNumGlasses = -1;
		OptionNumBrows = -1;
		OptionNumBack = -1;
		OptionNumScarf = -1;
		OptionNumWings = -1;
		OptionNumAccess = -1;
		OptionNumGloves = -1;
		OptionNumPentC = "255255255";
		OptionNumShirtC = "255255255";
		OptionNumShoesC = "255255255";
		OptionNumHairsC = "255255255";
		OptionNumEyesC = "255255255";
		OptionNumGlassesC = "255255255";
		OptionNumScarfC = "255255255";
		OptionNumWingsC = "255255255";
		OptionNumAccessC = "255255255";
		OptionNumGlovesC = "255255255";
		BackGroundColor = "255255255";
		BaseColor = "255255255";
		// FindGameObjectWithTag returns null when no active object carries the tag, and every
		// later CanvasControler.GetComponent call would then throw.
		CanvasControler = GameObject.FindGameObjectWithTag("CanvasController");
		sc = FindObjectOfType<SoundController>();
		// Invoke finds PanelDisable by its name string, so renaming that method stops the loading
		// overlay from hiding after 3 seconds.
		Invoke("PanelDisable", 3f);
		SST = FindObjectOfType<ScreenShotTake>();
	}

	// Update is called once per frame
	void Update()
	{

	}

	void PanelDisable()
	{
		loading.SetActive(false);
	}
	/// <summary>
	/// Shows item OptionNum in the slot named by SelectButon for the current character: 0 body, 1
	/// pants, 2 shirts, 3 shoes, 4 hair, 5 eyes, 6 background, 7 brows, 8 mouth, 9 nose, 10
	/// glasses, 11 scarf, 12 wings, 13 accessories, 14 gloves. For example, SelectButon 2,
	/// character 1 and OptionNum 4 hide every ShirtsChar1 entry, show ShirtsChar1[4] and store 4 in
	/// OptionNumShirt.
	/// </summary>
	public void Replacement()
	{
		// Records that the user has placed something, so HomePanelShow asks for confirmation
		// instead of leaving at once.
		SST.checker = true;
		// The palettes are hidden first and shown again only by the slots that can be tinted;
		// body, brows, mouth and nose leave them hidden.
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		int Bodypart = CanvasControler.GetComponent<CanvasController>().SelectButon;
		int chr = CanvasControler.GetComponent<CanvasController>().character;
		// The -1 check keeps a "nothing picked" index away from the arrays, but any other
		// out-of-range value still throws when indexed. A character value other than 1 or 2
		// changes only the palettes and the checker flag.
		if (chr == 1 && OptionNum != -1)
		{

			if (Bodypart == 0)
			{
				for (int i = 0; i < BodyChar1.Length; i++)
				{
					BodyChar1[i].SetActive(false);
				}
				BodyChar1[OptionNum].SetActive(true);
				OptionNumBody = OptionNum;

			}

			if (Bodypart == 2)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < ShirtsChar1.Length; i++)
				{
					ShirtsChar1[i].SetActive(false);
				}
				ShirtsChar1[OptionNum].SetActive(true);
				OptionNumShirt = OptionNum;

			}
			if (Bodypart == 1)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < PentsChar1.Length; i++)
				{
					PentsChar1[i].SetActive(false);
				}
				PentsChar1[OptionNum].SetActive(true);
				OptionNumPent = OptionNum;
			}
			if (Bodypart == 3)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < ShoesChar1.Length; i++)
				{
					ShoesChar1[i].SetActive(false);
				}
				ShoesChar1[OptionNum].SetActive(true);
				OptionNumShoes = OptionNum;
			}
			if (Bodypart == 4)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < HairsChar1.Length; i++)
				{
					HairsChar1[i].SetActive(false);
				}
				HairsChar1[OptionNum].SetActive(true);
				OptionNumHairs = OptionNum;
				// Hair and scarf item 3 exclude each other for character 1: choosing hair hides
				// that scarf and clears OptionNumScarf if it held it, and choosing that scarf hides
				// all hair below and clears OptionNumHairs.
				ScarfChar1[3].SetActive(false);
				if (OptionNumScarf == 3)
				{
					OptionNumScarf = -1;
				}
			}
			if (Bodypart == 5)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < EyesChar1.Length; i++)
				{
					EyesChar1[i].SetActive(false);
				}
				EyesChar1[OptionNum].SetActive(true);
				OptionNumEyes = OptionNum;
			}
			if (Bodypart == 6)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				// Both character branches take backgrounds from the shared BGs array, so
				// OptionNumBack is not tied to one character.
				for (int i = 0; i < BGs.Length; i++)
				{
					BGs[i].SetActive(false);
				}
				BGs[OptionNum].SetActive(true);
				OptionNumBack = OptionNum;
			}
			if (Bodypart == 7)
			{
				for (int i = 0; i < EyesBrowsChar1.Length; i++)
				{
					EyesBrowsChar1[i].SetActive(false);
				}
				EyesBrowsChar1[OptionNum].SetActive(true);
				OptionNumBrows = OptionNum;
			}
			if (Bodypart == 8)
			{
				for (int i = 0; i < MouthChar1.Length; i++)
				{
					MouthChar1[i].SetActive(false);
				}
				MouthChar1[OptionNum].SetActive(true);
				OptionNumMouth = OptionNum;
			}
			if (Bodypart == 9)
			{
				for (int i = 0; i < NoseChar1.Length; i++)
				{
					NoseChar1[i].SetActive(false);
				}
				NoseChar1[OptionNum].SetActive(true);
				OptionNumNose = OptionNum;
			}
			if (Bodypart == 10)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < GlassesChar1.Length; i++)
				{
					GlassesChar1[i].SetActive(false);
				}
				GlassesChar1[OptionNum].SetActive(true);
				OptionNumGlasses = OptionNum;
			}
			if (Bodypart == 11)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < ScarfChar1.Length; i++)
				{
					ScarfChar1[i].SetActive(false);
				}
				ScarfChar1[OptionNum].SetActive(true);
				OptionNumScarf = OptionNum;
				if (OptionNum == 3)
				{
					for (int i = 0; i < HairsChar1.Length; i++)
					{
						HairsChar1[i].SetActive(false);
					}
					OptionNumHairs = -1;
				}
			}
			if (Bodypart == 12)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < WingsChar1.Length; i++)
				{
					WingsChar1[i].SetActive(false);
				}
				WingsChar1[OptionNum].SetActive(true);
				OptionNumWings = OptionNum;
			}
			if (Bodypart == 13)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < AccessChar1.Length; i++)
				{
					AccessChar1[i].SetActive(false);
				}
				AccessChar1[OptionNum].SetActive(true);
				OptionNumAccess = OptionNum;
			}
			if (Bodypart == 14)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < GlovesChar1.Length; i++)
				{
					GlovesChar1[i].SetActive(false);
				}
				GlovesChar1[OptionNum].SetActive(true);
				OptionNumGloves = OptionNum;
			}
		}
		// Character 2 repeats the same part codes against the Char2 arrays. Here the hair and
		// scarf branches touch only their own arrays.
		if (chr == 2 && OptionNum != -1)
		{

			if (Bodypart == 0)
			{
				for (int i = 0; i < BodyChar2.Length; i++)
				{
					BodyChar2[i].SetActive(false);
				}
				BodyChar2[OptionNum].SetActive(true);
				OptionNumBody = OptionNum;

			}

			if (Bodypart == 2)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < ShirtsChar2.Length; i++)
				{
					ShirtsChar2[i].SetActive(false);
				}
				ShirtsChar2[OptionNum].SetActive(true);
				OptionNumShirt = OptionNum;

			}
			if (Bodypart == 1)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < PentsChar2.Length; i++)
				{
					PentsChar2[i].SetActive(false);
				}
				PentsChar2[OptionNum].SetActive(true);
				OptionNumPent = OptionNum;
			}
			if (Bodypart == 3)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < ShoesChar2.Length; i++)
				{
					ShoesChar2[i].SetActive(false);
				}
				ShoesChar2[OptionNum].SetActive(true);
				OptionNumShoes = OptionNum;
			}
			if (Bodypart == 4)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < HairsChar2.Length; i++)
				{
					HairsChar2[i].SetActive(false);
				}
				HairsChar2[OptionNum].SetActive(true);
				OptionNumHairs = OptionNum;
			}
			if (Bodypart == 5)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < EyesChar2.Length; i++)
				{
					EyesChar2[i].SetActive(false);
				}
				EyesChar2[OptionNum].SetActive(true);
				OptionNumEyes = OptionNum;
			}
			if (Bodypart == 6)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < BGs.Length; i++)
				{
					BGs[i].SetActive(false);
				}
				BGs[OptionNum].SetActive(true);
				OptionNumBack = OptionNum;
			}
			if (Bodypart == 7)
			{
				for (int i = 0; i < EyesBrowsChar2.Length; i++)
				{
					EyesBrowsChar2[i].SetActive(false);
				}
				EyesBrowsChar2[OptionNum].SetActive(true);
				OptionNumBrows = OptionNum;
			}
			if (Bodypart == 8)
			{
				for (int i = 0; i < MouthChar2.Length; i++)
				{
					MouthChar2[i].SetActive(false);
				}
				MouthChar2[OptionNum].SetActive(true);
				OptionNumMouth = OptionNum;
			}
			if (Bodypart == 9)
			{
				for (int i = 0; i < NoseChar2.Length; i++)
				{
					NoseChar2[i].SetActive(false);
				}
				NoseChar2[OptionNum].SetActive(true);
				OptionNumNose = OptionNum;
			}
			if (Bodypart == 10)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < GlassesChar2.Length; i++)
				{
					GlassesChar2[i].SetActive(false);
				}
				GlassesChar2[OptionNum].SetActive(true);
				OptionNumGlasses = OptionNum;
			}
			if (Bodypart == 11)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < ScarfChar2.Length; i++)
				{
					ScarfChar2[i].SetActive(false);
				}
				ScarfChar2[OptionNum].SetActive(true);
				OptionNumScarf = OptionNum;
			}
			if (Bodypart == 12)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < WingsChar2.Length; i++)
				{
					WingsChar2[i].SetActive(false);
				}
				WingsChar2[OptionNum].SetActive(true);
				OptionNumWings = OptionNum;
			}
			if (Bodypart == 13)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < AccessChar2.Length; i++)
				{
					AccessChar2[i].SetActive(false);
				}
				AccessChar2[OptionNum].SetActive(true);
				OptionNumAccess = OptionNum;
			}
			if (Bodypart == 14)
			{
				colorPalet[0].SetActive(true);
				colorPalet[1].SetActive(true);
				for (int i = 0; i < GlovesChar2.Length; i++)
				{
					GlovesChar2[i].SetActive(false);
				}
				GlovesChar2[OptionNum].SetActive(true);
				OptionNumGloves = OptionNum;
			}
		}
	}


	/// <summary>
	/// Ends the editing stage: it clears isStageClear, offers share and edit, and hides the menu.
	/// After 5 seconds NextStageOpen restores overlay mode and shows the first next button, unless
	/// edit cancels that pending call first.
	/// </summary>
	public void NextChar()
	{

		CanvasControler.GetComponent<CanvasController>().isStageClear = false;
		ShareButton.SetActive(true);
		editButton.SetActive(true);
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		// The "locks" count rises by one per call until it reaches 4 and then stays there. A
		// missing key reads as 0, so the first call stores 1.
		int locks = PlayerPrefs.GetInt("locks");
		if (locks < 4)
		{
			locks++;
			PlayerPrefs.SetInt("locks", locks);
		}
		CanvasControler.GetComponent<CanvasController>().position = 1;
		sc.ButtonClickPlay();
		sc.Hit();
		ManuPanel.SetActive(false);
		DoneButtons[0].SetActive(false);
		DoneButtons[1].SetActive(true);
		// ScreenSpaceCamera holds during the 5-second wait. NextStageOpen, startNextStage and edit
		// each set ScreenSpaceOverlay again.
		can.renderMode = RenderMode.ScreenSpaceCamera;
		Invoke("NextStageOpen", 5f);
	}
	void NextStageOpen()
	{
		can.renderMode = RenderMode.ScreenSpaceOverlay;
		NextButtons[0].SetActive(true);
	}
	/// <summary>
	/// Sets isStageClear, hides the share, save and edit buttons, swaps next button 0 for next
	/// button 1 and makes sure the canvas is back in overlay mode.
	/// </summary>
	public void startNextStage()
	{
		CanvasControler.GetComponent<CanvasController>().isStageClear = true;
		ShareButton.SetActive(false);
		SaveButton.SetActive(false);
		editButton.SetActive(false);
		sc.ButtonClickPlay();
		sc.LevelComplete();
		NextButtons[0].SetActive(false);
		NextButtons[1].SetActive(true);

		can.renderMode = RenderMode.ScreenSpaceOverlay;
	}
	/// <summary>
	/// Returns to editing. It shows the menu again, has the CanvasController rebuild the play area
	/// and select part 0, and hides both done buttons and both next buttons.
	/// </summary>
	void SetBack()
	{
		ManuPanel.SetActive(true);
		CanvasControler.GetComponent<CanvasController>().SetPlayGround();
		CanvasControler.GetComponent<CanvasController>().SelectedButton(0);
		DoneButtons[0].SetActive(false);
		DoneButtons[1].SetActive(false);
		NextButtons[0].SetActive(false);
		NextButtons[1].SetActive(false);
	}

	/// <summary>
	/// Hides every pants item on both characters, whichever one is active, and resets the slot
	/// index and its color string; the int argument is not read. The tint already on the sprites
	/// stays, so only the stored string goes back to white.
	/// </summary>
	public void RemovePent(int i)
	{
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < PentsChar1.Length; j++)
		{
			PentsChar1[j].SetActive(false);
		}
		for (int j = 0; j < PentsChar2.Length; j++)
		{
			PentsChar2[j].SetActive(false);
		}
		OptionNumPent = -1;
		OptionNumPentC = "255255255";
	}
	/// <summary>
	/// Shirts follow the RemovePent pattern, as do the other Remove methods: hide the palettes,
	/// hide the slot's items in both characters' arrays, and set its OptionNum field to -1.
	/// </summary>
	public void RemoveShirt(int i)
	{
		OptionNumShirtC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < ShirtsChar1.Length; j++)
		{
			ShirtsChar1[j].SetActive(false);
		}
		for (int j = 0; j < ShirtsChar2.Length; j++)
		{
			ShirtsChar2[j].SetActive(false);
		}
		OptionNumShirt = -1;
	}
	public void RemoveHair(int i)
	{
		OptionNumHairsC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < HairsChar1.Length; j++)
		{
			HairsChar1[j].SetActive(false);
		}
		for (int j = 0; j < HairsChar2.Length; j++)
		{
			HairsChar2[j].SetActive(false);
		}
		OptionNumHairs = -1;
	}
	public void RemoveShoes(int i)
	{
		OptionNumShoesC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < ShoesChar1.Length; j++)
		{
			ShoesChar1[j].SetActive(false);
		}
		for (int j = 0; j < ShoesChar2.Length; j++)
		{
			ShoesChar2[j].SetActive(false);
		}
		OptionNumShoes = -1;
	}
	/// <summary>
	/// Mouth, brows and nose have no color string, so their Remove methods reset only the index.
	/// </summary>
	public void RemoveMouth(int i)
	{
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < MouthChar1.Length; j++)
		{
			MouthChar1[j].SetActive(false);
		}
		for (int j = 0; j < MouthChar2.Length; j++)
		{
			MouthChar2[j].SetActive(false);
		}
		OptionNumMouth = -1;
	}
	public void RemoveEye(int i)
	{
		OptionNumEyesC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < EyesChar1.Length; j++)
		{
			EyesChar1[j].SetActive(false);
		}
		for (int j = 0; j < EyesChar2.Length; j++)
		{
			EyesChar2[j].SetActive(false);
		}
		OptionNumEyes = -1;
	}
	public void RemoveEyeBrows(int i)
	{
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < EyesBrowsChar1.Length; j++)
		{
			EyesBrowsChar1[j].SetActive(false);
		}
		for (int j = 0; j < EyesBrowsChar2.Length; j++)
		{
			EyesBrowsChar2[j].SetActive(false);
		}
		OptionNumBrows = -1;
	}
	public void RemoveNose(int i)
	{
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < NoseChar1.Length; j++)
		{
			NoseChar1[j].SetActive(false);
		}
		for (int j = 0; j < NoseChar2.Length; j++)
		{
			NoseChar2[j].SetActive(false);
		}
		OptionNumNose = -1;
	}
	public void Removeglass(int i)
	{
		OptionNumGlassesC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < GlassesChar1.Length; j++)
		{
			GlassesChar1[j].SetActive(false);
		}
		for (int j = 0; j < GlassesChar2.Length; j++)
		{
			GlassesChar2[j].SetActive(false);
		}
		OptionNumGlasses = -1;
	}

	public void RemoveScarf(int i)
	{
		OptionNumScarfC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < ScarfChar1.Length; j++)
		{
			ScarfChar1[j].SetActive(false);
		}
		for (int j = 0; j < ScarfChar2.Length; j++)
		{
			ScarfChar2[j].SetActive(false);
		}
		OptionNumScarf = -1;
	}
	public void RemoveWings(int i)
	{
		OptionNumWingsC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < WingsChar1.Length; j++)
		{
			WingsChar1[j].SetActive(false);
		}
		for (int j = 0; j < WingsChar2.Length; j++)
		{
			WingsChar2[j].SetActive(false);
		}
		OptionNumWings = -1;
	}
	public void RemoveAccess(int i)
	{
		OptionNumAccessC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < AccessChar1.Length; j++)
		{
			AccessChar1[j].SetActive(false);
		}
		for (int j = 0; j < AccessChar2.Length; j++)
		{
			AccessChar2[j].SetActive(false);
		}
		OptionNumAccess = -1;
	}
	public void RemoveGloves(int i)
	{
		OptionNumGlovesC = "255255255";
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < GlovesChar1.Length; j++)
		{
			GlovesChar1[j].SetActive(false);
		}
		for (int j = 0; j < GlovesChar2.Length; j++)
		{
			GlovesChar2[j].SetActive(false);
		}
		OptionNumGloves = -1;
	}
	/// <summary>
	/// Hides all the shared backgrounds. BackGroundColor and the BackColor tint are left unchanged.
	/// </summary>
	public void Removepatern(int i)
	{
		colorPalet[0].SetActive(false);
		colorPalet[1].SetActive(false);
		for (int j = 0; j < BGs.Length; j++)
		{
			BGs[j].SetActive(false);
		}
		OptionNumBack = -1;
	}

	/// <summary>
	/// Tints the item at index OptionNum in the slot and character read from the CanvasController,
	/// then stores the string in that slot's *C field. It handles parts 1 to 5 and 10 to 14 for
	/// character 1 or 2, plus part 6 for any character; parts 0 and 7 to 9 change nothing.
	/// </summary>
	public void ColorChangeHairs(string color)
	{
		print("inside change colorbutton is" + CanvasControler.GetComponent<CanvasController>().SelectButon);
		print("color is in button " + color);
		// The string must hold at least nine digits: characters 0 to 2 are red, 3 to 5 green and 6
		// to 8 blue, so "000128255" gives 0, 128, 255. A shorter string makes Substring throw and
		// a non-digit makes int.Parse throw, both before any sprite changes.
		string color1 = color.Substring(0, 3);
		float red = int.Parse(color1);
		print(red);
		color1 = color.Substring(3, 3);
		float green = int.Parse(color1);
		print(green);
		color1 = color.Substring(6, 3);
		float blue = int.Parse(color1);
		print(blue);
		int chr = CanvasControler.GetComponent<CanvasController>().character;
		int Bodypart = CanvasControler.GetComponent<CanvasController>().SelectButon;
		// Each channel is cast to a byte for Color32, and alpha is always 255, so every tint is
		// opaque.
		byte redbyte = (byte)red;
		byte greenbyte = (byte)green;
		byte bluebyte = (byte)blue;
		print("inside change color outside if button is" + CanvasControler.GetComponent<CanvasController>().SelectButon);
		if (chr == 1)
		{
			print("inside change color");
			if (Bodypart == 1)
			{
				PentsChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumPentC = color;
				print("inside change color pent");
			}
			if (Bodypart == 2)
			{
				ShirtsChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumShirtC = color;
				print("inside change color shirt");
			}
			if (Bodypart == 3)
			{
				// Shoes carry both an Image and a SpriteRenderer, and both receive the tint.
				ShoesChar1[OptionNum].GetComponent<Image>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				ShoesChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumShoesC = color;
				print("inside change color shoes");
			}
			if (Bodypart == 4)
			{
				HairsChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumHairsC = color;
				print("inside change color hair");
			}
			if (Bodypart == 5)
			{
				// Eyes are tinted through the SpriteRenderer of their first child, not the eye
				// object itself.
				EyesChar1[OptionNum].transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumEyesC = color;
				print("inside change color eyes");
			}
			if (Bodypart == 10)
			{
				GlassesChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumGlassesC = color;
				print("inside change color glasses");
			}
			if (Bodypart == 11)
			{
				ScarfChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumScarfC = color;
				print("inside change color Scarf");
			}
			if (Bodypart == 12)
			{
				WingsChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumWingsC = color;
				print("inside change color Wings");
			}
			if (Bodypart == 13)
			{
				AccessChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumAccessC = color;
				print("inside change color Access");
			}
			if (Bodypart == 14)
			{
				GlovesChar1[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumGlovesC = color;
				print("inside change color Gloves");
			}
		}
		if (chr == 2)
		{
			print("inside change color");
			if (Bodypart == 1)
			{
				PentsChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumPentC = color;
				print("inside change color pent");
			}
			if (Bodypart == 2)
			{
				ShirtsChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumShirtC = color;
				print("inside change color shirt");
			}
			if (Bodypart == 3)
			{
				ShoesChar2[OptionNum].GetComponent<Image>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				ShoesChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumShoesC = color;
				print("inside change color shoes");
			}
			if (Bodypart == 4)
			{
				HairsChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumHairsC = color;
				print("inside change color hair");
			}
			if (Bodypart == 5)
			{
				EyesChar2[OptionNum].transform.GetChild(0).GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumEyesC = color;
				print("inside change color eyes");
			}
			if (Bodypart == 10)
			{
				GlassesChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumGlassesC = color;
				print("inside change color glasses");
			}
			if (Bodypart == 11)
			{
				ScarfChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumScarfC = color;
				print("inside change color glasses");
			}
			if (Bodypart == 12)
			{
				WingsChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumWingsC = color;
				print("inside change color glasses");
			}
			if (Bodypart == 13)
			{
				AccessChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumAccessC = color;
				print("inside change color glasses");
			}
			if (Bodypart == 14)
			{
				GlovesChar2[OptionNum].GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
				OptionNumGlovesC = color;
				print("inside change color glasses");
			}
		}
		// This sits outside both character checks, so a background color applies for any character
		// value. It tints BackColor, not a BGs entry.
		if (Bodypart == 6)
		{
			BackColor.GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
			BackGroundColor = color;
		}
	}
	/// <summary>
	/// Parses the same nine-digit format as ColorChangeHairs and tints the base body. Character 1
	/// selects BaseFemale and every other value selects BaseMale; BaseColor keeps the string.
	/// </summary>
	public void BAseColorChange(string color)
	{

		print("inside change colorbutton is" + CanvasControler.GetComponent<CanvasController>().SelectButon);
		print("color is in button " + color);
		string color1 = color.Substring(0, 3);
		float red = int.Parse(color1);
		print(red);
		color1 = color.Substring(3, 3);
		float green = int.Parse(color1);
		print(green);
		color1 = color.Substring(6, 3);
		float blue = int.Parse(color1);
		print(blue);
		int chr = CanvasControler.GetComponent<CanvasController>().character;
		byte redbyte = (byte)red;
		byte greenbyte = (byte)green;
		byte bluebyte = (byte)blue;
		if (chr == 1)
		{
			BaseFemale.GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
		}
		else
		{
			BaseMale.GetComponent<SpriteRenderer>().color = new Color32(redbyte, greenbyte, bluebyte, 255);
		}
		BaseColor = color;


	}
	/// <summary>
	/// Starts a screen capture and changes nothing else. The file is written at the end of the
	/// current frame, not when this call returns.
	/// </summary>
	public void Share()
	{
		// On a phone the capture lands in persistentDataPath, as "shareImage".
		ScreenCapture.CaptureScreenshot("shareImage");
	}
	/// <summary>
	/// Goes back to editing from the finish flow. It cancels a pending NextStageOpen, so the next
	/// button does not appear 5 seconds after NextChar.
	/// </summary>
	public void edit()
	{
		CanvasControler.GetComponent<CanvasController>().isStageClear = true;
		ShareButton.SetActive(false);
		SaveButton.SetActive(false);
		editButton.SetActive(false);
		sc.ButtonClickPlay();
		sc.LevelComplete();
		can.renderMode = RenderMode.ScreenSpaceOverlay;
		NextButtons[0].SetActive(false);
		CancelInvoke("NextStageOpen");
	}
	/// <summary>
	/// Swaps which of the "pent" and "shirt" sorting layers the pants and shirts use, switching the
	/// whole set at once. For character 1 the current state is read from PentsChar1[OptionNum], and
	/// for character 2 from ShirtsChar2[OptionNum].
	/// </summary>
	public void SwipLayer()
	{
		int chr = CanvasControler.GetComponent<CanvasController>().character;
		if (chr == 1)
		{
			// Only character 1 arrays are used when chr is 1, and only character 2 arrays when chr
			// is 2.
			if (PentsChar1[OptionNum].GetComponent<SpriteRenderer>().sortingLayerName == "pent")
			{
				// Only the first 10 pants and the first 12 shirts are relabelled, so the Inspector
				// arrays need at least that many entries.
				for (int i = 0; i < 10; i++)
				{
					PentsChar1[i].GetComponent<SpriteRenderer>().sortingLayerName = "shirt";
				}
				for (int i = 0; i < 12; i++)
				{
					ShirtsChar1[i].GetComponent<SpriteRenderer>().sortingLayerName = "pent";
				}
			}
			else
			{
				for (int i = 0; i < 10; i++)
				{
					PentsChar1[i].GetComponent<SpriteRenderer>().sortingLayerName = "pent";
				}
				for (int i = 0; i < 12; i++)
				{
					ShirtsChar1[i].GetComponent<SpriteRenderer>().sortingLayerName = "shirt";
				}
			}
		}
		if (chr == 2)
		{
			// Here a shirt found on "pent" moves all shirts to "shirt" and all pants to "pent";
			// otherwise shirts go to "pent" and pants to "shirt".
			if (ShirtsChar2[OptionNum].GetComponent<SpriteRenderer>().sortingLayerName == "pent")
			{
				for (int i = 0; i < 12; i++)
				{
					ShirtsChar2[i].GetComponent<SpriteRenderer>().sortingLayerName = "shirt";
				}
				for (int i = 0; i < 10; i++)
				{
					PentsChar2[i].GetComponent<SpriteRenderer>().sortingLayerName = "pent";
				}
			}
			else
			{
				for (int i = 0; i < 12; i++)
				{
					ShirtsChar2[i].GetComponent<SpriteRenderer>().sortingLayerName = "pent";
				}
				for (int i = 0; i < 10; i++)
				{
					PentsChar2[i].GetComponent<SpriteRenderer>().sortingLayerName = "shirt";
				}
			}
		}
	}
	/// <summary>
	/// ShowGallery and HideGallery swap Gallery and MainPanel, so only one of them is visible.
	/// </summary>
	public void ShowGallery()
	{
		Gallery.SetActive(true);
		MainPanel.SetActive(false);
	}
	public void HideGallery()
	{
		Gallery.SetActive(false);
		MainPanel.SetActive(true);
	}
	/// <summary>
	/// chr is 1 or 2 and is used as chr - 1 to index buttom, CharItems and Chr, so 0 throws. It
	/// stores the character in the CanvasController, which Replacement and the color methods read,
	/// and after 1 second PanelShowOff hides the main panel.
	/// </summary>
	public void StartNewGame(int chr)
	{
		buttom[chr - 1].GetComponent<Animator>().enabled = true;
		CanvasControler.GetComponent<CanvasController>().character = chr;
		CanvasControler.GetComponent<CanvasController>().CharItems[chr - 1].SetActive(true);
		CanvasControler.GetComponent<CanvasController>().Chr[chr - 1].SetActive(true);

		CanvasControler.GetComponent<CanvasController>().SelectedButton(0);
		sc.BackGround();
		sc.ButtonClickPlay();
		sc.ButtonClickPlay2();
		Invoke("PanelShowOff", 1f);

	}
	void PanelShowOff()
	{
		MainPanel.SetActive(false);

		// The tutorial and both palettes appear only while the "tatorial" key is not 1. A missing
		// key reads 0, and storing 1 afterwards makes this happen once until the saved prefs are
		// cleared.
		int tatorial1 = PlayerPrefs.GetInt("tatorial");
		print("offshowoff");
		if (tatorial1 != 1)
		{
			colorPalet[0].SetActive(true);
			colorPalet[1].SetActive(true);
			CanvasControler.GetComponent<CanvasController>().tatorial.SetActive(true);
			PlayerPrefs.SetInt("tatorial", 1);
		}
	}
	/// <summary>
	/// Loads the scene at build index 0, which discards every choice held in this object.
	/// </summary>
	public void Home()
	{
		SceneManager.LoadScene(0);

	}
	/// <summary>
	/// Highlights the object named "Home". If Replacement has set SST.checker, it opens panelHome
	/// to confirm; otherwise it loads scene 0 at once. GameObject.Find only finds active objects.
	/// </summary>
	public void HomePanelShow()
	{
		GameObject.Find("Home").GetComponent<Image>().color = new Color32(241, 255, 0, 255);
		if (SST.checker)
		{
			panelHome.SetActive(true);
		}
		else
		{
			SceneManager.LoadScene(0);
		}

	}
	/// <summary>
	/// Puts the Home object's tint back to white and closes the confirmation panel.
	/// </summary>
	public void HomePanelShowOff()
	{
		GameObject.Find("Home").GetComponent<Image>().color = new Color32(255, 255, 255, 255);
		panelHome.SetActive(false);
	}
	/// <summary>
	/// Each run waits 160 seconds and then starts a fresh copy of itself, so once started it keeps
	/// cycling every 160 seconds until this object's coroutines stop.
	/// </summary>
	private IEnumerator CallAd()
	{
		yield return new WaitForSeconds(160f);
		StartCoroutine(CallAd());
	}
	void ShowRate()
	{

	}
}
