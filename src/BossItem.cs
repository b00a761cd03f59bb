/// <summary>
/// 封装Boss实例信息
/// </summary>
public class BossItem {
    /// <summary>
    /// Boss场景名
    /// </summary>
    string scene_Name;

    // Boss游戏名
    string game_Name;

    // Boss初始血量
    string property_Blood;

    // Boss初始攻击
    string property_Attack;

    // Boss初始防御
    string property_Defend;

    // Boss初始速度
    string property_Speed;


    /// <summary>
    /// Boss构造方法
    /// </summary>
    public BossItem(string scene_Name, string game_Name,
        string property_Blood, string property_Attack,
        string property_Defend, string property_Speed) {

        // Stores the six values exactly as given. Nothing is parsed, trimmed or checked, so null,
        // or text such as "7,5000,0000,0000" with its grouping commas, passes straight through.
        this.scene_Name = scene_Name;
        this.game_Name = game_Name;
        this.property_Blood = property_Blood;
        this.property_Attack = property_Attack;
        this.property_Defend = property_Defend;
        this.property_Speed = property_Speed;
    }

    #region =============== get方法
    /// <summary>
    /// Each property reads and writes its backing field directly with no validation. Any code
    /// holding this object can change a stat after construction, and every holder of the same
    /// reference sees the change.
    /// </summary>
    public string Scene_Name {
        get {
            return scene_Name;
        }

        set {
            scene_Name = value;
        }
    }

    public string Game_Name {
        get {
            return game_Name;
        }

        set {
            game_Name = value;
        }
    }

    /// <summary>
    /// The numeric stats stay strings here. Any arithmetic on them depends on how the reading code
    /// parses them, grouping commas included.
    /// </summary>
    public string Property_Blood {
        get {
            return property_Blood;
        }

        set {
            property_Blood = value;
        }
    }

    public string Property_Attack {
        get {
            return property_Attack;
        }

        set {
            property_Attack = value;
        }
    }

    public string Property_Defend {
        get {
            return property_Defend;
        }

        set {
            property_Defend = value;
        }
    }

    public string Property_Speed {
        get {
            return property_Speed;
        }

        set {
            property_Speed = value;
        }
    }
    #endregion
}
