/// <summary>
/// Sets up and resets a timed delivery level. Start fills two 31-entry tables of marker and child
/// positions, places the destination marker and child at entry 0, and sets a time limit equal to
/// the distance to the destination times a per-city factor. It also reads the level number from
/// static Script_Variables fields. OnLevelEnd moves the player to a fixed spot, points the
/// destination at ArrowPos[random_num] and recomputes the limit the same way. It then clears the
/// static delivery counts and writes the delivered total to PlayerPrefs.
/// </summary>
[System.Serializable]
public class SantaDelivery : UnityEngine.MonoBehaviour {
    public UnityEngine.GameObject smoke;
    public UnityEngine.Transform button_playagain;
    public UnityEngine.Transform button_nextlevel;
    private int temp_kids;
    private float tilt;
    /// <summary>
    /// Destination marker positions, indexed 0 to 30; Start fills every slot and OnLevelEnd reads
    /// the one at random_num.
    /// </summary>
    private UnityEngine.Vector3[] ArrowPos;
    private UnityEngine.Vector3[] KidPos;
    private float counter;
    /// <summary>
    /// Index into ArrowPos used by OnLevelEnd. Start sets it to 0, so without another write the
    /// destination goes back to entry 0.
    /// </summary>
    private int random_num;
    private int random_checker;
    private float tilt_initial;
    private float rotation;
    private float speed;
    private UnityEngine.Vector3 com;
    private int Gifts;
    private int temp_gifts;
    private int D_Gifts;
    /// <summary>
    /// Seconds allowed for the current delivery, always computed as distance times timer_factor.
    /// </summary>
    private float timer;
    private int Kids;
    private int Points;
    private int points_counter;
    private UnityEngine.AudioSource aud;
    private float timer_missed;
    private float timer_temp;
    private int level_counter;
    private int moneyperlevel;
    private int delivery_count;
    private int SL_Added;
    private int level_counter_temp;
    private float rate_counter;
    private float distance;
    private float timer_factor;
    private int start_range;
    private int end_range;
    private float timer_temp1;
    public UnityEngine.GameObject Gifts_Delivered;
    private Script_Variables globalvariables;
    private Script_Constants globalconstants;
    public UnityEngine.GameObject _timer;
    public UnityEngine.GameObject gifts_current;
    public UnityEngine.GameObject kids;
    public UnityEngine.GameObject Dest_Point;
    public UnityEngine.GameObject Kid_Object;
    public UnityEngine.UI.Text textTimesUp;
    public UnityEngine.UI.Text textSuccessDelivery;
    public UnityEngine.GameObject SuccessfulDeliveryCanvas;
    public UnityEngine.GameObject On_Level_End_Canvas;
    public UnityEngine.UI.Text Level_Text;
    public UnityEngine.GameObject Level_Failed_Canvas;
    public UnityEngine.GameObject Pause_Canvas;
    public UnityEngine.UI.Text gifts_d;
    public UnityEngine.UI.Text gifts_l;
    public UnityEngine.UI.Text _kids;
    public UnityEngine.UI.Text gifts_d_fail;
    public UnityEngine.UI.Text gifts_l_fail;
    public UnityEngine.UI.Text _kids_fail;
    public UnityEngine.UI.Text gifts_d_pause;
    public UnityEngine.UI.Text gifts_l_pause;
    public UnityEngine.UI.Text _kids_pause;
    public GoogleAnalyticsV3 analytics;
    /// <summary>
    /// Both tables get exactly 31 slots to match the indices 0 to 30 that Start fills. Any index
    /// above 30 throws IndexOutOfRangeException.
    /// </summary>
    public SantaDelivery() {
        this.ArrowPos = new UnityEngine.Vector3[31];
        this.KidPos = new UnityEngine.Vector3[31];
    }
    /// <summary>
    /// Unity calls this once before the first frame update. The step order matters: Dest_Point is
    /// placed before the distance is measured, and the distance before the timer.
    /// </summary>
    public virtual void Start() {
        // analytics must be assigned in the inspector, or this line throws NullReferenceException
        // and the rest of Start never runs.
        this.analytics.LogScreen("Level " + Script_Variables.Level_Change_Counter.ToString());
        UnityEngine.Application.targetFrameRate = 40;
        // Unity ignores targetFrameRate while vSync is on, so vSync is turned off for the 40 fps
        // cap to take effect.
        UnityEngine.QualitySettings.vSyncCount = 0;
        this.random_num = 0;
        this.random_checker = -1;
        this.counter = 0;
        this.ArrowPos[0] = new UnityEngine.Vector3(269.44f, 1.1f, 216.7f);
        this.ArrowPos[1] = new UnityEngine.Vector3(302.08f, 1.05f, 139.43f);
        this.ArrowPos[2] = new UnityEngine.Vector3(332.72f, 1.05f, 202.14f);
        this.ArrowPos[3] = new UnityEngine.Vector3(317.18f, 1.05f, 303.95f);
        this.ArrowPos[4] = new UnityEngine.Vector3(198.95f, 1.05f, 175.92f);
        this.ArrowPos[5] = new UnityEngine.Vector3(202.05f, 1.05f, 148.32f);
        this.ArrowPos[6] = new UnityEngine.Vector3(124f, 1.05f, 161.85f);
        this.ArrowPos[7] = new UnityEngine.Vector3(98.118f, 1.05f, 113.7f);
        this.ArrowPos[8] = new UnityEngine.Vector3(52.37f, 1.05f, 189.46f);
        this.ArrowPos[9] = new UnityEngine.Vector3(42.96f, 1.05f, 304.22f);
        this.ArrowPos[10] = new UnityEngine.Vector3(91.52f, 1.05f, 446f);
        this.ArrowPos[11] = new UnityEngine.Vector3(254.37f, 1.05f, 432.71f);
        this.ArrowPos[12] = new UnityEngine.Vector3(324.74f, 1.05f, 397.87f);
        this.ArrowPos[13] = new UnityEngine.Vector3(443.73f, 1.05f, 447.88f);
        this.ArrowPos[14] = new UnityEngine.Vector3(445.48f, 1.05f, 96.4f);
        this.ArrowPos[15] = new UnityEngine.Vector3(243.12f, 1.05f, 218.8f);
        this.ArrowPos[16] = new UnityEngine.Vector3(453.95f, 1.05f, 235.42f);
        this.ArrowPos[17] = new UnityEngine.Vector3(447.06f, 1.05f, 324.3f);
        this.ArrowPos[18] = new UnityEngine.Vector3(420.02f, 1.05f, 448.62f);
        this.ArrowPos[19] = new UnityEngine.Vector3(257.1f, 1.05f, 478.5f);
        this.ArrowPos[20] = new UnityEngine.Vector3(44.68f, 1.05f, 448.7f);
        this.ArrowPos[21] = new UnityEngine.Vector3(33.84f, 1.05f, 245.9f);
        this.ArrowPos[22] = new UnityEngine.Vector3(58.5f, 1.05f, 106.1f);
        this.ArrowPos[23] = new UnityEngine.Vector3(194.77f, 1.05f, 119.81f);
        this.ArrowPos[24] = new UnityEngine.Vector3(345.2f, 1.05f, 134.08f);
        this.ArrowPos[25] = new UnityEngine.Vector3(337.5f, 1.05f, 149.93f);
        this.ArrowPos[26] = new UnityEngine.Vector3(238f, 1.05f, 256.79f);
        this.ArrowPos[27] = new UnityEngine.Vector3(184.67f, 1.05f, 256.79f);
        this.ArrowPos[28] = new UnityEngine.Vector3(184.67f, 1.05f, 287.8f);
        this.ArrowPos[29] = new UnityEngine.Vector3(239.93f, 1.05f, 291.55f);
        this.ArrowPos[30] = new UnityEngine.Vector3(361.5f, 1.05f, 252.67f);
        // This must come before the distance is taken, since the time limit is measured to this
        // position.
        this.Dest_Point.transform.position = this.ArrowPos[0];
        this.KidPos[0] = new UnityEngine.Vector3(267.44f, 0.1f, 216.7f);
        this.KidPos[1] = new UnityEngine.Vector3(300.08f, 0.1f, 139.43f);
        this.KidPos[2] = new UnityEngine.Vector3(330.72f, 0.1f, 202.14f);
        this.KidPos[3] = new UnityEngine.Vector3(315.18f, 0.1f, 303.95f);
        this.KidPos[4] = new UnityEngine.Vector3(196.95f, 0.1f, 175.92f);
        this.KidPos[5] = new UnityEngine.Vector3(200.05f, 0.1f, 148.32f);
        this.KidPos[6] = new UnityEngine.Vector3(122f, 0.1f, 161.85f);
        this.KidPos[7] = new UnityEngine.Vector3(96.118f, 0.1f, 113.7f);
        this.KidPos[8] = new UnityEngine.Vector3(50.37f, 0.1f, 189.46f);
        this.KidPos[9] = new UnityEngine.Vector3(40.96f, 0.1f, 304.22f);
        this.KidPos[10] = new UnityEngine.Vector3(89.52f, 0.1f, 446f);
        this.KidPos[11] = new UnityEngine.Vector3(252.37f, 0.1f, 432.71f);
        this.KidPos[12] = new UnityEngine.Vector3(322.74f, 0.1f, 397.87f);
        this.KidPos[13] = new UnityEngine.Vector3(441.73f, 0.1f, 447.88f);
        this.KidPos[14] = new UnityEngine.Vector3(441.48f, 0.1f, 96.4f);
        this.KidPos[15] = new UnityEngine.Vector3(241.12f, 0.1f, 218.8f);
        this.KidPos[16] = new UnityEngine.Vector3(451.95f, 0.1f, 235.42f);
        this.KidPos[17] = new UnityEngine.Vector3(445.06f, 0.1f, 324.3f);
        this.KidPos[18] = new UnityEngine.Vector3(418.02f, 0.1f, 448.62f);
        this.KidPos[19] = new UnityEngine.Vector3(255.1f, 0.1f, 478.5f);
        this.KidPos[20] = new UnityEngine.Vector3(42.68f, 0.1f, 448.7f);
        this.KidPos[21] = new UnityEngine.Vector3(31.84f, 0.1f, 245.9f);
        this.KidPos[22] = new UnityEngine.Vector3(56.5f, 0.1f, 106.1f);
        this.KidPos[23] = new UnityEngine.Vector3(192.77f, 0.1f, 119.81f);
        this.KidPos[24] = new UnityEngine.Vector3(343.2f, 0.1f, 134.08f);
        this.KidPos[25] = new UnityEngine.Vector3(335.5f, 0.1f, 149.93f);
        this.KidPos[26] = new UnityEngine.Vector3(236f, 0.1f, 256.79f);
        this.KidPos[27] = new UnityEngine.Vector3(182.67f, 0.1f, 256.79f);
        this.KidPos[28] = new UnityEngine.Vector3(182.67f, 0.1f, 287.8f);
        this.KidPos[29] = new UnityEngine.Vector3(237.93f, 0.1f, 291.55f);
        this.KidPos[30] = new UnityEngine.Vector3(359.5f, 0.1f, 252.67f);
        // KidPos[i] pairs with ArrowPos[i]. It sits at ground height (y 0.1), mostly 2 units
        // lower on x; entry 14 is 4 lower. Edit both tables together to keep each child beside its
        // arrow.
        this.Kid_Object.transform.position = this.KidPos[0];
        this.tilt = 0;
        this.rotation = 0;
        this.Points = 0;
        this.points_counter = 1;
        this.timer_missed = -2;
        this.delivery_count = 0;
        this.SL_Added = 0;
        this.rate_counter = 8;
        this.start_range = 1;
        // Fresh instances are created here, but level data is read through the static members of
        // Script_Variables.
        this.globalvariables = new Script_Variables();
        this.globalconstants = new Script_Constants();
        this.level_counter = Script_Variables.Level_Change_Counter;
        // The factor always comes from entry 0 of the per-city table, whatever the level.
        this.timer_factor = this.globalconstants.Timer_Factor_Per_City[0];
        this.distance = UnityEngine.Vector3.Distance(this.transform.position, this.Dest_Point.transform.position);
        // For example, a destination 100 units away with a factor of 0.5 gives a 50-second limit.
        this.timer = this.distance * this.timer_factor;
        // Stores the number of the following level, for example 4 while level 3 is played.
        Script_Variables.Temp_Level_Change_Counter = this.level_counter + 1;
        // Keeps the starting limit, so the full time is still known after timer counts down.
        this.timer_temp = this.timer;
        // The gift count comes from the level's entry in Customers_Level. A level number past the
        // end of that table throws IndexOutOfRangeException.
        Script_Variables.Gifts_Current = this.globalconstants.Customers_Level[Script_Variables.Level_Change_Counter];
    }
    /// <summary>
    /// Prepares a new run. Speed, the delivery count and the points counter go back to their
    /// starting values, and the player goes to a fixed start point.
    /// </summary>
    public virtual void OnLevelEnd() {
        this.speed = 0;
        this.delivery_count = 0;
        // A fixed restart point. From here to ArrowPos[0] at (269.44, 1.1, 216.7), the differences
        // are about 7.88, 0.76 and 164.75, so the distance is about 164.9 units.
        this.transform.position = new UnityEngine.Vector3(261.56f, 0.343f, 381.45f);
        // The distance is taken to the spot that Dest_Point is moved to below, so the new time
        // limit fits the new destination.
        this.distance = UnityEngine.Vector3.Distance(this.transform.position, this.ArrowPos[this.random_num]);
        // The limit scales with that distance; with the 164.9 above, a factor of 0.5 would give
        // about 82.5 seconds.
        this.timer = this.distance * this.timer_factor;
        // Resets the saved starting limit to match the new destination.
        this.timer_temp = this.timer;
        this.Dest_Point.transform.position = this.ArrowPos[this.random_num];
        this.points_counter = 1;
        // Clears the shared level-end and delivered counts, so the next run starts from zero.
        Script_Variables.Level_End_Cavas = 0;
        Script_Variables.Delivered_Gifts = 0;
        // Saving comes last, after the counts are reset. Only the global total is written.
        this.saveGameState();
    }
    /// <summary>
    /// Stores the static global_delivered value under the key "global.delivered".
    /// PlayerPrefs.SetInt keeps it in memory; Unity writes it to disk on PlayerPrefs.Save or when
    /// the application quits.
    /// </summary>
    public virtual void saveGameState() => UnityEngine.PlayerPrefs.SetInt("global.delivered", Script_Variables.global_delivered);
}
