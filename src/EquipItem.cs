/// <summary>
/// Holds one item's scene name, game name, info text and rank number as plain strings, each
/// readable and writable through a matching property.
/// </summary>
public class EquipItem
{
    private string scene_Name;

    private string game_Name;

    private string info;

    private string rank_Number;

    public EquipItem(string scene_Name, string game_Name, string info, string rank_Number)
    {
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.info = info;
        this.rank_Number = rank_Number;
    }
    /// <summary>
    /// Leaves rank_Number at its default of null, so Rank_Number returns null until its setter is
    /// called.
    /// </summary>
    public EquipItem(string scene_Name, string game_Name,  string info)
    {
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.info = info;
    }

    public string Scene_Name
    {
        get
        {
            return scene_Name;
        }

        set
        {
            scene_Name = value;
        }
    }

    public string Game_Name
    {
        get
        {
            return game_Name;
        }

        set
        {
            game_Name = value;
        }
    }

    public string Info
    {
        get
        {
            return info;
        }

        set
        {
            info = value;
        }
    }

    /// <summary>
    /// Returns the stored text unchanged; nothing here checks that it holds a number.
    /// </summary>
    public string Rank_Number
    {
        get
        {
            return rank_Number;
        }

        set
        {
            rank_Number = value;
        }
    }
}
