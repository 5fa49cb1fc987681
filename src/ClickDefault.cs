/*
 * Applies one of two preset outfits and then opens the editor on the first tab. Start finds the
 * GameManager and CanvasController objects by tag and finds the sound and screenshot components,
 * so defaltPic needs Start to have run. For each body part, a preset writes SelectButon on
 * CanvasController and OptionNum on GameManager, then calls Replacement. Some parts also get a
 * ColorChangeHairs call with a nine-digit string. Afterward the panels close, tab 0 is selected,
 * the character's items and figure are shown, and the tutorial appears once per install.
 */
using UnityEngine;

public class ClickDefault : MonoBehaviour {

    /// <summary>
    /// This holds the tagged object, not a component, so GameManager and CanvasController are
    /// fetched with GetComponent at every use.
    /// </summary>
    GameObject GameManager;
    GameObject CanvasControler;
    public GameObject panel;
    public GameObject Gallery;
    public GameObject DeletePanel;
    public GameObject LoadGaller;
    SoundController sc;
    ScreenShotTake SST;
    // Use this for initialization
    void Start () {
        this.GameManager = GameObject.FindGameObjectWithTag("GameManager");
        CanvasControler = GameObject.FindGameObjectWithTag("CanvasController");
        sc = FindObjectOfType<SoundController>();
        SST = FindObjectOfType<ScreenShotTake>();
    }
	

	/// <summary>
	/// A num of 1 or 2 picks a preset. Any other value skips the presets, and the closing steps
	/// then use whatever character CanvasController already holds.
	/// </summary>
	public void defaltPic(int num)
    {
        
        sc.BackGround();
        sc.ButtonClickPlay();
        sc.ButtonClickPlay2();
        // Preset 1 sets character 1. Each block writes SelectButon and OptionNum before calling
        // Replacement, and it makes the colour call only after Replacement.
        if (num == 1)
        {
            CanvasControler.GetComponent<CanvasController>().character = 1;



            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.PantsColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 3;
            this.GameManager.GetComponent<GameManager>().Replacement();
            this.GameManager.GetComponent<GameManager>().ColorChangeHairs("110043002");


            // The shirt and shoes blocks pass the same colour string.
            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShirtColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 8;
            this.GameManager.GetComponent<GameManager>().Replacement();
            this.GameManager.GetComponent<GameManager>().ColorChangeHairs("133164253");


            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.HairColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 0;
            this.GameManager.GetComponent<GameManager>().Replacement();
            this.GameManager.GetComponent<GameManager>().ColorChangeHairs("225085025");


            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShoesColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 6;
            this.GameManager.GetComponent<GameManager>().Replacement();
            this.GameManager.GetComponent<GameManager>().ColorChangeHairs("133164253");

            // Eyes, brows, mouth, nose and glasses get items but no colour call.
            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.EyeColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 0;
            this.GameManager.GetComponent<GameManager>().Replacement();

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BrowsColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 7;
            this.GameManager.GetComponent<GameManager>().Replacement();

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.MouthColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 1;
            this.GameManager.GetComponent<GameManager>().Replacement();

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.NoseColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 1;
            this.GameManager.GetComponent<GameManager>().Replacement();

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.GlasColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 9;
            this.GameManager.GetComponent<GameManager>().Replacement();

        }
        // Preset 2 chooses the same options as preset 1, but pants and shirt get no colour call
        // here.
        if (num == 2)
        {
            // Hides button 14, just as SelectedButton does whenever character is 2.
            CanvasControler.GetComponent<CanvasController>().UIButtons[14].SetActive(false);
            CanvasControler.GetComponent<CanvasController>().character = 2;
             

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.PantsColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 3;
            this.GameManager.GetComponent<GameManager>().Replacement();
           

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShirtColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 8;
            this.GameManager.GetComponent<GameManager>().Replacement();
         

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.HairColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 0;
            this.GameManager.GetComponent<GameManager>().Replacement();
            this.GameManager.GetComponent<GameManager>().ColorChangeHairs("225085025");


            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.ShoesColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 6;
            this.GameManager.GetComponent<GameManager>().Replacement();
            this.GameManager.GetComponent<GameManager>().ColorChangeHairs("133164253");
            

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.EyeColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 0;
            this.GameManager.GetComponent<GameManager>().Replacement();
            

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.BrowsColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 7;
            this.GameManager.GetComponent<GameManager>().Replacement();
            

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.MouthColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 1;
            this.GameManager.GetComponent<GameManager>().Replacement();
            

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.NoseColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 1;
            this.GameManager.GetComponent<GameManager>().Replacement();
        

            CanvasControler.GetComponent<CanvasController>().SelectButon = (int)ChangeColor.GlasColor;
            this.GameManager.GetComponent<GameManager>().OptionNum = 9;
            this.GameManager.GetComponent<GameManager>().Replacement();

        }

        // The preset chooser, gallery and delete panels are all closed before the editor tab
        // opens.
        panel.SetActive(false);
        Gallery.SetActive(false);
        DeletePanel.SetActive(false);
        // Selecting tab 0 highlights it, hides wsip and the palettes, sets position to 1, counts
        // toward the next ad and shows bar 0 for characters 1 or 2.
        CanvasControler.GetComponent<CanvasController>().SelectedButton(0);
        // Unlike SetPlayGround, this shows the entry at character - 1 without first hiding the
        // others.
        CanvasControler.GetComponent<CanvasController>().CharItems[CanvasControler.GetComponent<CanvasController>().character-1].SetActive(true);
        CanvasControler.GetComponent<CanvasController>().Chr[CanvasControler.GetComponent<CanvasController>().character - 1].SetActive(true);
        SST.checker = false;
        // GetInt gives 0 when the key is missing, so only the first call shows the palettes and
        // tutorial panel and stores 1. CanvasController.Distor hides them again.
        int tatorial = PlayerPrefs.GetInt("tatorial");
        if (tatorial!=1)
        {
            print("skdlasjd");
            this.GameManager.GetComponent<GameManager>().colorPalet[0].SetActive(true);
            this.GameManager.GetComponent<GameManager>().colorPalet[1].SetActive(true);
            CanvasControler.GetComponent<CanvasController>().tatorial.SetActive(true);
            PlayerPrefs.SetInt("tatorial", 1);

        }


    }






}
