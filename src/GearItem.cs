/*
 * Holds the two names a gear entry is known by. They are set once in the constructor and exposed
 * read-only through Scene_Name and Game_Name.
 */
using UnityEngine;

public class GearItem
{
    private string scene_Name;
    private string game_Name;

    private string mass_Info;
    private string property_Info;
    private string skill_Info;

    public GearItem(string scene_Name, string game_Name)
    {
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
    }

    public string Scene_Name
    {
        get
        {
            return scene_Name;
        }
    }

    public string Game_Name
    {
        get
        {
            return game_Name;
        }
    }
}
