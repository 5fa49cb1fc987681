// The start: builds the game's two scenes in code, as the engine would load them, with every
// object that the scripts look up or that their fields name. Art and sound are blank placeholders.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects in code and wires them into the scripts' fields, public ones
/// directly and others by name through Set.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// Gallery slots: each index gets one picture under Gallery and one under MainPanel.
    /// </summary>
    const int Slots = 54;

    static GameObject Make(string name, GameObject parent = null, bool active = true)
    {
        GameObject go = new GameObject(name);
        // Objects are created active and only then switched; while Engine builds a scene its
        // Refresh returns at once, so no Awake or OnEnable runs until the build ends.
        if (parent != null) go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    static GameObject[] Many(GameObject parent, string name, int count, bool active = true)
    {
        GameObject[] list = new GameObject[count];
        // Children are named by appending the index: Many(x, "Pants", 10) gives Pants0 to Pants9.
        for (int i = 0; i < count; i++) list[i] = Make(name + i, parent, active);
        return list;
    }

    static void Set(object target, string field, object value)
    {
        // Fields are reached by name, non-public ones too; a name with no such field makes
        // GetField return null and this line throw.
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
    }

    /// <summary>Scene 0 "Main": the sound controller and the menu with its loading bar.</summary>
    public static void BuildMain()
    {
        GameObject sound = Make("SoundController");
        SoundController sc = sound.AddComponent<SoundController>();
        // Every public AudioClip field of SoundController gets a blank clip named after that
        // field.
        foreach (FieldInfo field in typeof(SoundController).GetFields())
            if (field.FieldType == typeof(AudioClip)) field.SetValue(sc, new AudioClip { name = field.Name });
        sc.audioLoop = Make("Loop", sound).AddComponent<AudioSource>();
        sc.audioPlayOneShoot = Make("OneShot", sound).AddComponent<AudioSource>();

        GameObject menu = Make("MainMenu");
        // MainMenu's bar field is filled by name through reflection.
        Set(menu.AddComponent<MainMenu>(), "bar", Make("Bar", menu));
    }

    /// <summary>Scene 1 "Game": the characters and their items, the canvas with its panels and dialogs, the gallery.</summary>
    public static void BuildGame()
    {
        // Five inactive character roots; only Girl and Boy get items below, the other three stay
        // empty.
        GameObject[] chr = { Make("Girl", null, false), Make("Boy", null, false), Make("Chr3", null, false), Make("Chr4", null, false), Make("Chr5", null, false) };
        GameObject gmObject = Make("GameManager");
        // Tagged so scripts can reach it with FindGameObjectWithTag, a lookup that skips inactive
        // objects.
        gmObject.tag = "GameManager";
        GameManager gm = gmObject.AddComponent<GameManager>();
        // Both bases are named Base, so a host path needs the parent, as Girl/Base or Boy/Base.
        gm.BaseFemale = Make("Base", chr[0]);
        gm.BaseFemale.AddComponent<SpriteRenderer>();
        gm.BaseMale = Make("Base", chr[1]);
        gm.BaseMale.AddComponent<SpriteRenderer>();
        // Each row gives the prefix of a GameManager field and the child name: row { "Pents",
        // "Pants" } with c = 0 fills PentsChar1 with Pants0 to Pants9.
        string[,] parts =
        {
            { "Body", "Body" }, { "Eyes", "Eyes" }, { "EyesBrows", "Brows" }, { "Mouth", "Mouth" }, { "Nose", "Nose" },
            { "Lips", "Lips" }, { "Pents", "Pants" }, { "Shirts", "Shirt" }, { "Shoes", "Shoes" }, { "Hairs", "Hair" },
            { "Glasses", "Glasses" }, { "Scarf", "Scarf" }, { "Wings", "Wings" }, { "Access", "Access" }, { "Gloves", "Gloves" }
        };
        for (int c = 0; c < 2; c++)
        {
            for (int p = 0; p < parts.GetLength(0); p++)
            {
                // SwipLayer swaps the first 10 pants and 12 shirts, so a character has 10 pants.
                GameObject[] items = Many(chr[c], parts[p, 1], parts[p, 1] == "Pants" ? 10 : 12, false);
                foreach (GameObject item in items)
                {
                    SpriteRenderer sr = item.AddComponent<SpriteRenderer>();
                    // Pants and shirts get sorting layers, which the host's show prints; shoes
                    // also carry an Image and each eye an Iris child.
                    if (parts[p, 1] == "Pants") sr.sortingLayerName = "pent";
                    if (parts[p, 1] == "Shirt") sr.sortingLayerName = "shirt";
                    if (parts[p, 1] == "Shoes") item.AddComponent<Image>();
                    if (parts[p, 1] == "Eyes") Make("Iris", item).AddComponent<SpriteRenderer>();
                }
                Set(gm, parts[p, 0] + "Char" + (c + 1), items);
            }
        }
        GameObject background = Make("Background");
        // Twelve backgrounds, BG0 to BG11, all hidden.
        gm.BGs = Many(background, "BG", 12, false);
        foreach (GameObject bg in gm.BGs) bg.AddComponent<SpriteRenderer>();
        gm.BackColor = Make("BackColor", background);
        gm.BackColor.AddComponent<SpriteRenderer>();
        // The camera starts inactive and is only handed to ScreenShotTake.
        GameObject cam = Make("Camera", null, false);
        Make("Flare").AddComponent<RotateFlareHolder>();

        GameObject canvasObject = Make("Canvas");
        canvasObject.tag = "CanvasController";
        Canvas canvas = canvasObject.AddComponent<Canvas>();
        CanvasController cc = canvasObject.AddComponent<CanvasController>();
        // One Canvas shared by GameManager and CanvasController.
        gm.can = cc.can = canvas;
        gm.loading = Make("Loading", canvasObject);

        GameObject mainPanel = Make("MainPanel", canvasObject);
        gm.MainPanel = mainPanel;
        gm.buttom = new[] { Make("GirlButton", mainPanel), Make("BoyButton", mainPanel) };
        // The buttons' animators start disabled.
        foreach (GameObject button in gm.buttom) button.AddComponent<Animator>().enabled = false;
        mainPanel.AddComponent<MainPanel>().hand = Make("Hand", mainPanel, false);

        // The menu's frame, which hides while a finished look is shown; the editing controls stay in Menu.
        gm.ManuPanel = Make("MenuFrame", canvasObject);
        GameObject menu = Make("Menu", canvasObject);
        // Sixteen category buttons, Category0 to Category15, each with an Image.
        cc.UIButtons = Many(menu, "Category", 16);
        foreach (GameObject button in cc.UIButtons) button.AddComponent<Image>();
        cc.wsip = Make("Swap", menu, false);
        // Five item holders, one per character; only the first two get their 15 bars.
        cc.CharItems = new[] { Make("GirlItems", menu, false), Make("BoyItems", menu, false), Make("Items3", menu, false), Make("Items4", menu, false), Make("Items5", menu, false) };
        cc.ShowBar = Many(cc.CharItems[0], "Bar", 15, false);
        cc.ShowBar1 = Many(cc.CharItems[1], "Bar", 15, false);
        cc.Chr = chr;
        Make("Selection", menu).AddComponent<SelectionImage>();
        for (int i = 0; i < 4; i++)
        {
            GameObject option = Make("Option" + i, menu);
            // Options sit 70 units apart at x 40, 110, 180 and 250, and myNumber is the index, 0
            // to 3.
            option.transform.position = new Vector3(40 + 70 * i, 100, 0);
            option.AddComponent<MoveSelection>().myNumber = i;
        }

        GameObject hud = Make("HUD", canvasObject);
        Make("Home", hud).AddComponent<Image>();
        gm.SaveButton = Make("Save", hud);
        gm.ShareButton = Make("Share", hud, false);
        gm.editButton = Make("Edit", hud, false);
        gm.DoneButtons = new[] { Make("Done", hud), Make("Done1", hud, false) };
        gm.NextButtons = new[] { Make("Next", hud, false), Make("Next1", hud, false) };
        // The same two-palette array goes to both scripts, so a change made through one is seen by
        // the other.
        gm.colorPalet = cc.colorPalet = new[] { Make("Palette1", canvasObject, false), Make("Palette2", canvasObject, false) };
        cc.tatorial = Make("Tutorial", canvasObject, false);
        gm.panelHome = Make("PanelHome", canvasObject, false);

        GameObject gallery = Make("Gallery", canvasObject, false);
        gm.Gallery = gallery;
        GameObject loaderObject = Make("GalleryLoader", canvasObject);
        LoadGallery loader = loaderObject.AddComponent<LoadGallery>();
        loader.Gallery = gallery;
        loader.Main = mainPanel;
        loader.fileIS = Make("FileName", loaderObject).AddComponent<Text>();
        loader.img = new Image[Slots];
        loader.imgObj = new GameObject[Slots];
        loader.Names = new Text[Slots];
        loader.imgMain = new Image[Slots];
        loader.MainImg = new GameObject[Slots];
        for (int i = 0; i < Slots; i++)
        {
            // Slot i gets two pictures named Pic plus i, one under Gallery and one under
            // MainPanel, so a host path needs the parent, as Gallery/Pic3; only the gallery one
            // gets a Name text.
            loader.imgObj[i] = Picture(gallery, i, mainPanel, gallery, loaderObject);
            loader.img[i] = loader.imgObj[i].GetComponent<Image>();
            loader.Names[i] = Make("Name", loader.imgObj[i]).AddComponent<Text>();
            loader.MainImg[i] = Picture(mainPanel, i, mainPanel, gallery, loaderObject);
            loader.imgMain[i] = loader.MainImg[i].GetComponent<Image>();
        }

        // The presets object gets the same four references as each ClickPicture: main panel,
        // gallery, its own Delete panel and the loader.
        ClickDefault presets = Make("Presets", canvasObject).AddComponent<ClickDefault>();
        presets.panel = mainPanel;
        presets.Gallery = gallery;
        presets.DeletePanel = Make("Delete", presets.gameObject, false);
        presets.LoadGaller = loaderObject;

        ScreenShotTake shot = Make("ScreenShot", canvasObject).AddComponent<ScreenShotTake>();
        shot.panel = hud;
        shot.cam = cam;
        shot.NamePanel = Make("NamePanel", canvasObject, false);
        shot.name = Make("Name", shot.NamePanel).AddComponent<Text>();
        shot.NoSavePanel = Make("NoSave", canvasObject, false);
        shot.flash = Make("Flash", canvasObject, false);
        shot.saved = Make("Saved", canvasObject, false);
        shot.RateUs = Make("RateUs", canvasObject, false);
        // Never sits under RateUs, so it can only be active in the hierarchy while RateUs is.
        shot.NeverButton = Make("Never", shot.RateUs, false);
    }

    /// <summary>A saved picture's slot: its image, its button, its ClickPicture and its own delete panel.</summary>
    static GameObject Picture(GameObject parent, int index, GameObject panel, GameObject gallery, GameObject loader)
    {
        // panel, gallery and loader are the same objects for every slot; only DeletePanel is per
        // slot, a hidden Delete child.
        GameObject slot = Make("Pic" + index, parent);
        slot.AddComponent<Image>();
        slot.AddComponent<Button>();
        ClickPicture picture = slot.AddComponent<ClickPicture>();
        picture.panel = panel;
        picture.Gallery = gallery;
        picture.DeletePanel = Make("Delete", slot, false);
        picture.LoadGaller = loader;
        return slot;
    }
}
