/// <summary>
/// Slot names that ClickPicture uses to restore a saved look. Each value is the part number that
/// GameManager.Replacement reads from CanvasController.SelectButon, so every key that
/// ScreenShotTake.SaveData writes is restored into the same OptionNum field.
/// </summary>
public enum ChangeColor
{
    BodyColor = 0,
    PantsColor = 1,
    ShirtColor = 2,
    ShoesColor = 3,
    HairColor = 4,
    EyeColor = 5,
    BackGroundColor = 6,
    BrowsColor = 7,
    MouthColor = 8,
    NoseColor = 9,
    GlasColor = 10,
    ScarfColor = 11,
    WingsColor = 12,
    AccsColor = 13,
    GloColor = 14
}
