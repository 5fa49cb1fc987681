/*
 * Restores a saved character design when its gallery thumbnail is clicked, and deletes that design
 * on request. Start finds the GameManager and CanvasController objects by tag, along with the
 * SoundController and ScreenShotTake, and routes the button's click to ButtonClickReadString. That
 * method chooses the Girl or Boy key prefix from name. For each outfit slot it reads an option
 * index, and for most slots a colour string, from PlayerPrefs, replays them through
 * CanvasController and GameManager, then closes the gallery. DeletePicture removes the screenshot
 * file, writes -1 over the design's keys, drops its path key and asks LoadGallery to rebuild.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.IO;

/// <summary>
/// Each thumbnail carries its own name, path and Number, so one instance stands for one saved
/// design. Its key prefix plus Number identify all of that design's PlayerPrefs entries.
/// </summary>
public class ClickPicture : MonoBehaviour
{
    /// <summary>
    /// Chooses the branch in both load and delete: any value containing "Girl" uses the Girl keys
    /// and model, and every other value uses the Boy keys and model.
    /// </summary>
    public string name;
    /// <summary>
    /// Full path of the screenshot file, passed unchanged to File.Delete.
    /// </summary>
    public string path;
    /// <summary>
    /// Index of the saved design, placed between the prefix and the slot suffix of every key. For
    /// example, Number 3 gives "Girl3H" for the hair option and "Girl3HC" for the hair colour.
    /// </summary>
    public int Number;
    /// <summary>
    /// Found by tag in Start. Every GetComponent call in this class goes through this object or
    /// CanvasControler, so both tags must exist in the scene before Start runs.
    /// </summary>
    GameObject GameManager;
    GameObject CanvasControler;

    /// <summary>
    /// Both this and Gallery are hidden once a design has been loaded.
    /// </summary>
    public GameObject panel;
    public GameObject Gallery;
    /// <summary>
    /// Confirmation panel opened by ShowDeletePanel and closed by YesDelete or NoDelete.
    /// </summary>
    public GameObject DeletePanel;
    /// <summary>
    /// Holds the LoadGallery component that DeletePicture asks to rebuild the thumbnail list.
    /// </summary>
    public GameObject LoadGaller;
    /// <summary>
    /// Set with FindObjectOfType in Start. ButtonClickReadString uses it before anything else, so a
    /// SoundController must be present before the first click.
    /// </summary>
    SoundController sc;

    /// <summary>
    /// Its checker flag is set to false at the end of every load.
    /// </summary>
    ScreenShotTake SST;
    /// <summary>
    /// Registers the click listener from code, so the Button needs no listener in the Inspector.
    /// All references that ButtonClickReadString uses are filled here, and clicks only reach it
    /// after Start has run.
    /// </summary>
    void Start()
    {
        GameManager = GameObject.FindGameObjectWithTag("GameManager");
        CanvasControler = GameObject.FindGameObjectWithTag("CanvasController");
        sc = FindObjectOfType<SoundController>();
        gameObject.GetComponent<Button>().onClick.AddListener(()=> { ButtonClickReadString(); });
        SST= FindObjectOfType<ScreenShotTake>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Replays one saved design onto the editor. For each slot it sets CanvasController.SelectButon
    /// to that slot's ChangeColor value, puts the saved index into GameManager.OptionNum and calls
    /// Replacement. Where a non-empty colour string is stored, it then passes that string to
    /// ColorChangeHairs while SelectButon still names the same slot. The slots run in a fixed
    /// order, and each one overwrites SelectButon.
    /// </summary>
    public void ButtonClickReadString()
    {
        sc.BackGround();
        sc.ButtonClickPlay();
        sc.ButtonClickPlay2();
        // a holds the current slot's option index and PC its colour string; both are reused for
        // every slot.
        int a=0;
        string PC=string.Empty;

        // Uses containment, not equality, so any name with "Girl" anywhere in it takes this
        // branch.
        if(name.Contains("Girl"))
        {
            // Switches the editor to the girl: character 1, with the first entries of Chr and
            // CharItems shown.
            CanvasControler.GetComponent<CanvasController>().character = 1;
            CanvasControler.GetComponent<CanvasController>().Chr[0].SetActive(true);
            CanvasControler.GetComponent<CanvasController>().CharItems[0].SetActive(true);

            // PlayerPrefs.GetInt returns 0 for a missing key, so a slot that was never saved loads
            // option 0. Only an explicit -1, as written by DeletePicture, skips the slot.
            a = PlayerPrefs.GetInt("Girl"+ Number + "P");
            if(a>-1)
            {
                // The slot is chosen first, then its index is set, then Replacement runs; every
                // slot below follows this same order.
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.PantsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();

                 // GetString returns an empty string for a missing key, so a slot with no saved
                 // colour is not recoloured.
                 PC = PlayerPrefs.GetString("Girl" + Number + "PC");
                // Writes the stored pants colour to the log.
                print("color is " + PC);
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
                
            }
            // Shirt uses option suffix S and colour suffix SC. For example, Number 2 reads
            // "Girl2S" and then "Girl2SC".
            a = PlayerPrefs.GetInt("Girl" + Number + "S");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShirtColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                 PC = PlayerPrefs.GetString("Girl" + Number + "SC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            // Hair, shoes, eyes and glasses follow with suffix pairs H/HC, SH/SHC, E/EC and G/GC.
            a = PlayerPrefs.GetInt("Girl" + Number + "H");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.HairColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                 PC = PlayerPrefs.GetString("Girl" + Number + "HC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "SH");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShoesColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                 PC = PlayerPrefs.GetString("Girl" + Number + "SHC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "E");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.EyeColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                 PC = PlayerPrefs.GetString("Girl" + Number + "EC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "G");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.GlasColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                 PC = PlayerPrefs.GetString("Girl" + Number + "GC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            // The brows, nose, body and mouth slots restore only an option. No colour key is read
            // for them.
            a = PlayerPrefs.GetInt("Girl" + Number + "BR");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BrowsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "N");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.NoseColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "B");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BodyColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "M");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.MouthColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            // BC is an option index for the background slot. It is separate from the BackGColor
            // string read at the end.
            a = PlayerPrefs.GetInt("Girl" + Number + "BC");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BackGroundColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            // Scarf, wings, accessories and GLO each have an option key and a colour key with a
            // trailing C, for example SCAR and SCARC.
            a = PlayerPrefs.GetInt("Girl" + Number + "SCAR");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ScarfColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Girl" + Number + "SCARC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "WINGS");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.WingsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Girl" + Number + "WINGSC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "ACCS");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.AccsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Girl" + Number + "ACCSC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Girl" + Number + "GLO");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.GloColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Girl" + Number + "GLOC");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
                // The base colour is read whether or not any slot was restored, and goes through
                // BAseColorChange rather than ColorChangeHairs.
                PC = PlayerPrefs.GetString("Girl" + Number + "BaseColor");
                if (!string.IsNullOrEmpty(PC))
                {
                    GameManager.GetComponent<GameManager>().BAseColorChange(PC);
                }
                // The background colour reuses ColorChangeHairs. SelectButon is pointed at
                // BackGroundColor first, so the colour is applied with that slot selected rather
                // than whichever slot ran last.
                PC = PlayerPrefs.GetString("Girl" + Number + "BackGColor");
                if (!string.IsNullOrEmpty(PC))
                {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BackGroundColor;
                GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
        }
        else
        { 

            // Boy branch: character 2, the second entries of Chr and CharItems, and UIButtons[14]
            // hidden, so UIButtons needs at least 15 entries.
            CanvasControler.GetComponent<CanvasController>().character = 2;
            CanvasControler.GetComponent<CanvasController>().Chr[1].SetActive(true);
            CanvasControler.GetComponent<CanvasController>().CharItems[1].SetActive(true);
            CanvasControler.GetComponent<CanvasController>().UIButtons[14].SetActive(false);

            // Same slot order and suffixes as the girl branch, with prefix "Boy". For example,
            // Number 0 reads "Boy0P" and then "Boy0PC".
            a = PlayerPrefs.GetInt("Boy" + Number + "P");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.PantsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "PC");
                print("color is " + PC);
                // Compares against string.Empty. GetString returns an empty string for a missing
                // key, so an unsaved colour is skipped here as well.
                if (PC!=string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }

            }
            a = PlayerPrefs.GetInt("Boy" + Number + "S");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShirtColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "SC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "H");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.HairColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "HC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "SH");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShoesColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "SHC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "E");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.EyeColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "EC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "G");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.GlasColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "GC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "BR");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BrowsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "N");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.NoseColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "B");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BodyColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "M");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.MouthColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "BC");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BackGroundColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "SCAR");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ScarfColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "SCARC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "WINGS");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.WingsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "WINGSC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "ACCS");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.AccsColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "ACCSC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }
            a = PlayerPrefs.GetInt("Boy" + Number + "GLO");
            if (a > -1)
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.GloColor;
                GameManager.GetComponent<GameManager>().OptionNum = a;
                GameManager.GetComponent<GameManager>().Replacement();
                PC = PlayerPrefs.GetString("Boy" + Number + "GLOC");
                if (PC != string.Empty)
                {
                    GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
                }
            }

            // Base colour and background colour are applied last, after every slot, in the same
            // way as the girl branch.
            PC = PlayerPrefs.GetString("Boy" + Number + "BaseColor");
            if (!string.IsNullOrEmpty(PC))
            {
                GameManager.GetComponent<GameManager>().BAseColorChange(PC);
            }
            PC = PlayerPrefs.GetString("Boy" + Number + "BackGColor");
            if (!string.IsNullOrEmpty(PC))
            {
                CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BackGroundColor;
                GameManager.GetComponent<GameManager>().ColorChangeHairs(PC);
            }
        }
        // After either branch, this closes the picture panel and gallery and selects button 0 on
        // the canvas.
        panel.SetActive(false);
        Gallery.SetActive(false);
        CanvasControler.GetComponent<CanvasController>().SelectedButton(0);
        // colorPalet must hold at least two entries; both are hidden after a load.
        GameManager.GetComponent<GameManager>().colorPalet[0].SetActive(false);
        GameManager.GetComponent<GameManager>().colorPalet[1].SetActive(false);
       
        // ScreenShotTake's checker is cleared after every load.
        SST.checker= false;
    }

    /// <summary>
    /// Only opens the confirmation panel; nothing is deleted until YesDelete runs.
    /// </summary>
    public void ShowDeletePanel()
    {
        DeletePanel.SetActive(true);
    }
    /// <summary>
    /// Closes the confirmation panel first, then runs the deletion.
    /// </summary>
    public void YesDelete()
    {
        DeletePanel.SetActive(false);
        DeletePicture();
    }
    public void NoDelete()
    {
        DeletePanel.SetActive(false);
    }




    /// <summary>
    /// Deactivates this thumbnail, deletes the screenshot at path and writes -1 over the design's
    /// keys. The -1 option values make the a &gt; -1 checks in ButtonClickReadString skip those
    /// slots if the same Number is loaded again. The path key is removed, and LoadGallery rebuilds
    /// the list only after all keys are written.
    /// </summary>
    public void DeletePicture()
    {
        gameObject.SetActive(false);
        if(name.Contains("Girl"))
        {
            // File.Delete does nothing if the file is already gone, but throws on an empty or
            // invalid path, which would skip the key writes below.
            File.Delete(path);
            PlayerPrefs.SetInt("Girl" + Number + "P", -1);
            PlayerPrefs.SetInt("Girl" + Number + "PC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "S", -1);
            PlayerPrefs.SetInt("Girl" + Number + "SC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "H", -1);
            PlayerPrefs.SetInt("Girl" + Number + "HC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "SH", -1);
            PlayerPrefs.SetInt("Girl" + Number + "SHC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "E", -1);
            PlayerPrefs.SetInt("Girl" + Number + "EC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "G", -1);
            PlayerPrefs.SetInt("Girl" + Number + "GC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "BR", -1);
            PlayerPrefs.SetInt("Girl" + Number + "N", -1);
            PlayerPrefs.SetInt("Girl" + Number + "B", -1);
            PlayerPrefs.SetInt("Girl" + Number + "M", -1);
            PlayerPrefs.SetInt("Girl" + Number + "BC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "SCAR", -1);
            PlayerPrefs.SetInt("Girl" + Number + "SCARC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "WINGS", -1);
            PlayerPrefs.SetInt("Girl" + Number + "WINGSC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "ACCS", -1);
            PlayerPrefs.SetInt("Girl" + Number + "ACCSC", -1);
            PlayerPrefs.SetInt("Girl" + Number + "GLO", -1);
            PlayerPrefs.SetInt("Girl" + Number + "GLOC", -1);
            // This key puts the number after "Path", for example "GirlPath3", unlike the slot
            // keys.
            PlayerPrefs.DeleteKey("GirlPath"+Number);
            LoadGaller.GetComponent<LoadGallery>().updateGaler();
        }
        else
        {
            // Mirrors the girl branch with prefix "Boy" and the key "BoyPath" plus Number.
            File.Delete(path);
            PlayerPrefs.SetInt("Boy" + Number + "P", -1);
            PlayerPrefs.SetInt("Boy" + Number + "PC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "S", -1);
            PlayerPrefs.SetInt("Boy" + Number + "SC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "H", -1);
            PlayerPrefs.SetInt("Boy" + Number + "HC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "SH", -1);
            PlayerPrefs.SetInt("Boy" + Number + "SHC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "E", -1);
            PlayerPrefs.SetInt("Boy" + Number + "EC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "G", -1);
            PlayerPrefs.SetInt("Boy" + Number + "GC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "BR", -1);
            PlayerPrefs.SetInt("Boy" + Number + "N", -1);
            PlayerPrefs.SetInt("Boy" + Number + "B", -1);
            PlayerPrefs.SetInt("Boy" + Number + "M", -1);
            PlayerPrefs.SetInt("Boy" + Number + "BC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "SCAR", -1);
            PlayerPrefs.SetInt("Boy" + Number + "SCARC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "WINGS", -1);
            PlayerPrefs.SetInt("Boy" + Number + "WINGSC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "ACCS", -1);
            PlayerPrefs.SetInt("Boy" + Number + "ACCSC", -1);
            PlayerPrefs.SetInt("Boy" + Number + "GLO", -1);
            PlayerPrefs.SetInt("Boy" + Number + "GLOC", -1);
            PlayerPrefs.DeleteKey("BoyPath" + Number);
            LoadGaller.GetComponent<LoadGallery>().updateGaler();
        }
    }
}
