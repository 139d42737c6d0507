/*
 * Central startup component that keeps the game-wide static state and mirrors player progress
 * between ConstValue fields and PlayerPrefs. Awake registers the static instance and shows the
 * loading root. InitAwake then reads saved settings, version, tutorial state, stage unlocks,
 * stars, mission and reward strings, and config tables. InitStart clears the UI, builds role data
 * and loads shared prefabs. Per-stage progress is held as comma-separated "stage*value" strings
 * and must be loaded or initialised before any save or get method touches them. Update turns
 * Escape into a pause and quit prompt, and a payment callback raises the one-key full-level event.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using BrabeRo;
using System;
using dradevan.Item;
using dradevan.Define;
using dradevan.Tools;
using GameEvent;
using System.Linq;
using GameRanking;
using Assets.Script.TestGameProcess;
using System.Security.Cryptography;
using System.Text;
using Debug = dradevan.Tools.Debug;

/// <summary>
/// 游戏入口脚本
/// </summary>
public class GodBLL : MonoBehaviour
{
    /// <summary>
    /// 该功能是为 私服人员保留的.   一般打包 时候  特意检查下,
    /// </summary>
    public const RoleData.NSNS_FormType giveRoleType = RoleData.NSNS_FormType.Laodaye;

    [HideInInspector]
    public GameObject objGameMainRoot;//游戏运行时 根节点
    /// <summary>
    /// Cleared by GetEndlessHighScore; SaveHighScore sets it true only when a new endless record is
    /// written.
    /// </summary>
    public static bool isHighMeter = false;   //显示屏幕显示  是否 打破记录(灵韵)

    /// <summary>
    /// 全局暂停库,当由程序主动暂停后,游戏内所有与时间有关的帧工作全部暂停
    /// (当场景切换时,该全局暂停会被清零)
    /// </summary>
    public static bool isPauseGlobal = false;
    /// <summary>
    /// Parent for screen prefabs. ClearUI dereferences it, so it must be assigned before InitStart
    /// or any return-to-menu call.
    /// </summary>
    public GameObject objUi = null;
    public static RoleData.RoleType roleType = RoleData.RoleType.HuoYanShen;
    public static RoleData.RoleType roleTypeInGame = RoleData.RoleType.HuoYanShen;
    /// <summary>
    /// Restored from KeyUseHero in InitAwake and from KeySelectRoleFirst in StartGame.
    /// </summary>
    public static RoleData.NSNS_RoleType roleType_NSNS;
    /// <summary>
    /// NSNS_FormType.EnumLength is used throughout as the "no form chosen" value; GetChongkeLevel
    /// returns 0 for it, and UnlockTheRole replaces it.
    /// </summary>
    public static RoleData.NSNS_FormType formType_NSNS;
    
    /// <summary>
    /// These four switches are all reset to false at the start of InitAwake, so Inspector values do
    /// not survive into that method.
    /// </summary>
    public bool isDeleAllData = false;
    public bool isSkipTeach = false;
    public bool isDoubleSpeed = false;
    public bool isShowMeter = false;
    public AnchorLT2 anchorLT = null;
    public AnchorRT2 anchorRT = null;
    public AnchorTop3 anchorTOP = null;

    public enum Enum_MissionType_Load
    {
        None = 0,
        评星数据 = 1,
        日常任务 = 2,
        成就相关 = 3,
    }
    public Enum_MissionType_Load enum_MissionType_Load = Enum_MissionType_Load.None;//只是  用在 DaoJuUiRoot.cs  加载界面载入


    public MainMenuBLL mainmenu = null;
    public Read_Data_33 readData = null;
    public static Enum_viewButtom viewButtom_old; //上一个场景类型
    /// <summary>
    /// Set to 0 by LoadMainMenu and to 1 by OtherViewReturnSelectStage, recording which screen was
    /// entered last.
    /// </summary>
    public int iTypeEnterView = 0;
    public Button_CS button_cs = null;
    public GameObject objRes = null;
    public UIFont font = null;


    /// <summary>
    /// Stored by Update before the quit prompt opens, and run at most once by CancelQuit_SDK, which
    /// then clears it.
    /// </summary>
    MessageBox.ButtonNoEvent1 cancelQuitEvent = null;

    /// <summary>
    /// 全局变量,用于判断游戏界面运行跳转时的动画是否执行
    /// </summary>
    public bool isShowLogoView = true;

    /// <summary>
    /// 全局数据 死亡处于屏蔽点击状态, 《1》死亡相关点击质量, 
    /// </summary>
    public static bool isNotClick = false;  //全局 UI 屏蔽点击

    /// <summary>
    /// 全局数据 《1》点击暂停控制
    /// </summary>
    public static bool isGameStartView = false;

    /// <summary>
    /// Filled by GetLoginDaysTotal; stays 0 when no total has been saved.
    /// </summary>
    public static int LoginDaysTotal = 0;
    /// <summary>
    /// In-memory endless record, kept in step with KeyEndlessHighScore by GetEndlessHighScore and
    /// SaveHighScore.
    /// </summary>
    public static int HighMeter = 0;
    public static int iMingCi = 0;
    /// <summary>
    /// One-shot request: Update replays the main menu title and clears the flag once mainmenu
    /// exists.
    /// </summary>
    public static bool isLogoAction = false;

    /// <summary>
    /// Assigned in Awake. Static helpers such as GoToSelectStageUI call through it, so they need
    /// Awake to have run.
    /// </summary>
    public static GodBLL ins = null;


    /// <summary>
    /// Both arrays are built by InitRole with one entry per enum value, so they are indexed by
    /// casting the enum to int.
    /// </summary>
    public static RoleData[] roleData = null;
    public static RoleData[] NSNS_formData = null;
    public static PublicData publicData = null;
    public static EndlessData curEndlessData = new EndlessData();

    /// <summary>
    /// Backing field for quality. InitAwake writes the saved value straight into this field, so
    /// loading does not trigger the setter's save.
    /// </summary>
    private static Enum_Quality enumQuality = Enum_Quality.High;
    public static Enum_viewButtom viewButtom = Enum_viewButtom.DouShi;

    /// <summary>
    /// isForcePause is raised when Escape opens the quit prompt and lowered again by Resume.
    /// </summary>
    public static bool isPause = false;
    public static bool isForcePause = false;
    private static Enum_GameState enumGameState = Enum_GameState.MainMenu;
    private static bool isShowQuitMessage = false;

    public static MissionData missionData = null;
    /// <summary>
    /// Keyed by name. Entries are only ever added, so the first ItemGroupData stored under a name
    /// stays for the life of the process.
    /// </summary>
    private static Hashtable tableDiWuDataBuff = new Hashtable();
#region Property
    /// <summary>
    /// Each assignment is written to KeyQuality and saved at once, so the choice survives a
    /// restart.
    /// </summary>
    public static Enum_Quality quality
    {
        get
        {
            return enumQuality;
        }
        set
        {
            enumQuality = value;
            PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyQuality.ToString(), (int)enumQuality);
            PlayerPrefs.Save();
        }
    }

    /// <summary>
    /// Each change is logged with the old and new state before it is stored.
    /// </summary>
    public static Enum_GameState gameState
    {
        get { return enumGameState; }
        set
        {
            Debug.Log(">>>>>>>>>>>>>>>>>>>>>>>>>>Change game state from <" + enumGameState + "> to <" + value + ">");
            enumGameState = value;
        }
    }

    /// <summary>
    /// Logged on each set. Update uses it so the player's input is captured only on the first
    /// Escape while the prompt is up.
    /// </summary>
    public static bool showQuitMessage
    {
        get { return isShowQuitMessage; }
        set
        {
            Debug.Log("<<<<<<<<<<<<<<isShowQuitMessage " + value);
            isShowQuitMessage = value;
        }
    }
#endregion
    //显示更新公共
    private void NetWorkInit()
    {
        // Sets the service address and the custom request header formatter. It runs at the very
        // start of InitAwake, before any other startup step.
        DebugInfoStr.Singleton().AddDebugInfo("NetWorkInit~~~");
        
        NetWriter.SetUrl("http://203.0.113.10:8036/Service.aspx");
        Net.Instance.HeadFormater = new CustomHeadFormater();
        
    }

  
    private void Awake()
    {
        DebugInfoStr.Singleton().AddDebugInfo("GodBll Awake");
        ins = this;
        // The loading root is created under this object at once, before InitAwake does its longer
        // startup work.
        ConstTools.LoadNewPrefab(Enum_PrefabName.StartLoadingRoot.ToString(), Enum_PrefabType.UI, this.transform);
        //计算 程序运行时间
        ConstValue.CreatTime();
    }

    void Start()
    {
    }
    /// <summary>
    /// Startup sequence. The order matters: the version check can wipe every PlayerPrefs key, and
    /// the stage, star, mission and reward reads further down then fall into their init branches.
    /// publicData and ReadData must exist before Init_PingZheng, which runs last.
    /// </summary>
    public void InitAwake()
    {
        DebugInfoStr.Singleton().AddDebugInfo("GodBll InitAwake");

        //连网信息
        NetWorkInit();
        //开关判定相关
        this.isDeleAllData = false;             //开关
        this.isSkipTeach = false;               //开关
        this.isDoubleSpeed = false;
        this.isShowMeter = false;
        Debug.Log("isDeleAllData: " + isDeleAllData);
        // isDeleAllData was set to false just above, so this full wipe runs only if that
        // assignment is changed.
        if (isDeleAllData)
        {
            PlayerPrefs.DeleteAll();
        }

        ConstValue.isEndless = false;

        //设置 精度
        string kJingDu = Enum_PlayerPrefsKey.KeyQuality.ToString();
        // Quality is restored only when a value was saved; otherwise the High default stays.
        if (PlayerPrefs.HasKey(kJingDu))
        {
            enumQuality = (Enum_Quality)PlayerPrefs.GetInt(kJingDu);
        }

        //玩家名字
        string kName = Enum_PlayerPrefsKey.KeyPlayerName.ToString();
        if (PlayerPrefs.HasKey(kName))
        {
            ConstValue.strPlayerName = PlayerPrefs.GetString(kName);
            // A saved but empty player name falls back to the built-in default name.
            if (string.IsNullOrEmpty(ConstValue.strPlayerName))
            {
                ConstValue.strPlayerName = "新宝贝儿";
            }
        }

        //使用角色
        string kRole = Enum_PlayerPrefsKey.KeyUseHero.ToString();
        if (PlayerPrefs.HasKey(kRole))
        {
            // The saved int is cast straight to NSNS_RoleType, so it must still match the enum
            // order.
            roleType_NSNS = (RoleData.NSNS_RoleType)PlayerPrefs.GetInt(kRole);
        }

        //使用形态  FormType
        string kForm = Enum_PlayerPrefsKey.KeyUseForm.ToString();
        // When no form was saved, EnumLength marks that none is chosen, and the check below may
        // still replace it.
        if (PlayerPrefs.HasKey(kForm))
        {
            formType_NSNS = (RoleData.NSNS_FormType)PlayerPrefs.GetInt(kForm);
        }
        else
        {
            //判断是不是老版本,则设置 老大爷 角色
            formType_NSNS = RoleData.NSNS_FormType.EnumLength;
        }


        // A save that has KeyTeachOpenFenSi but no form key is given the Laodaye form instead of
        // staying without one.
        if (formType_NSNS == RoleData.NSNS_FormType.EnumLength)
        {
            string kVersion = Enum_PlayerPrefsKey.KeyTeachOpenFenSi.ToString();
            if (PlayerPrefs.HasKey(kVersion))
            {
                formType_NSNS = RoleData.NSNS_FormType.Laodaye;
            }
        }

        //记录版本 判断是否有新版提示
        string kVersionNow = Enum_PlayerPrefsKey.KeyVersion.ToString();
        // When a version was stored, isGongGao becomes true only if it differs from
        // ConstValue.version. When no version was stored, every PlayerPrefs key is deleted and the
        // launch is treated as the first one.
        if (PlayerPrefs.HasKey(kVersionNow))
        {
            float versionSave = PlayerPrefs.GetFloat(kVersionNow);

            ConstValue.isGongGao = false;
            if (ConstValue.version != versionSave)
            {
                ConstValue.isGongGao = true;
            }
        }
        else
        {
            //第一次进来
            PlayerPrefs.DeleteAll();
        }
        // The current version is always stored afterwards, so the notice flag is raised only on
        // the first launch after the version changes.
        PlayerPrefs.SetFloat(kVersionNow, ConstValue.version);
        PlayerPrefs.Save();



        //是否是教学模式
        string kTeach = Enum_PlayerPrefsKey.KeyFinishTeach.ToString();
        // A stored 0 means the tutorial is unfinished, so tutorial mode stays on; any other value
        // turns it off. A missing key also means tutorial mode.
        if (PlayerPrefs.HasKey(kTeach))
        {
            int iTeach = PlayerPrefs.GetInt(kTeach);
            ConstValue.isTeachModel = iTeach == 0;
        }
        else
        {
            ConstValue.isTeachModel = true;
        }
        // When the skip switch is set, the tutorial is marked finished and saved, overriding the
        // read above.
        if (isSkipTeach)
        {
            ConstValue.isTeachModel = false;
            PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyFinishTeach.ToString(), 1);
            PlayerPrefs.Save();
        }

        //加载 配置公共文件
        publicData = new PublicData();
        // Created before Active_Data_Static.ins.GetData_Active in InitStart, which calls through
        // it.
        Active_Data_Static.ins = new Active_Data_Static();

        isPauseGlobal = false;

        //设置行数
        Application.targetFrameRate = 60;   //运行时 设置帧数

        // Keeps the device screen from sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Allocated before either branch below, because both LoadStageState and InitStageState
        // write into this array by index.
        ConstValue.arrStageState = new Enum_StageState[ConstValue.iStageCountWash];

        //读取 关卡是否开启
        if (PlayerPrefs.HasKey("keyArrStageState"))
        {
            // The literal key matches Enum_PlayerPrefsKey.keyArrStageState.ToString(), which both
            // stage-state methods use.
            LoadStageState();
        }
        else
        {
            // No saved unlock string: unlocks are built from ConstValue.strUnlockStageStar and
            // saved.
            InitStageState();
        }

        //读取 最后玩的关卡号
        if (PlayerPrefs.HasKey("keyStage"))
        {
            // Stage numbers are 1-based, so the defaults of 1 point at the first stage.
            ConstValue.iStageIndex = ConstTools.GetPlayerPrefsState("keyStage");
        }
        else
        {
            ConstValue.iStageIndex = 1;
        }

        //读取 最大玩的关卡号
        if (PlayerPrefs.HasKey("keyStageMax"))
        {
            ConstValue.iStageIndexMax = ConstTools.GetPlayerPrefsState("keyStageMax");
        }
        else
        {
            ConstValue.iStageIndexMax = 1;
        }

        //读取 关卡 获得的星星数据
        ConstValue.arrStageStar = new bool[ConstValue.iStageCountWash, ConstValue.iStage_StarNum];
        // Fresh installs write an all-zero star string and reset both star counters. Otherwise
        // LoadStageStar rebuilds the flags and starGetAll from the saved string.
        if (PlayerPrefs.HasKey(Enum_PlayerPrefsKey.keyStarSave.ToString()))
        {
            //读取
            LoadStageStar();
        }
        else
        {
            //初始化字符串,并先保存
            InitStageStar();

            ConstValue.iStarNum = 0;
            ConstValue.starGetAll = 0;  //总共星星数
        }

        // Created here; OnApplicationQuit saves it when it is not null.
        missionData = new MissionData();

        //读取 是否第一次登陆
        if (PlayerPrefs.HasKey("FirstLogin"))
        {
            // The FirstLogin key is only tested for presence. When it is missing, isFirstLogin
            // keeps its ConstValue default.
            ConstValue.isFirstLogin = false;
        }

        // Set to true on every launch, whatever value was saved before.
        ConstValue.isTodayRevived = true;

        InitData_DaoJuLevel();

        //读取 存储的高分
        GetEndlessHighScore();

        iMingCi = 0;
        // Config tables are read first; the init methods after it build the star, extra-mission
        // and first-pass reward strings.
        ReadData();
        InitStageStarInfo();
        InitOtherMission();
        InitFristPassStage_JiangLi();

        // This bonus is added before Init_PingZheng reloads the saved count, so the added 50 is
        // already in the value that gets loaded.
        if (isDeleAllData)
        {
            Save_PingZheng_Stage(50);
        }

        // Needs publicData.List_JiangLi_Stage to be filled, which is why it runs after ReadData.
        Init_PingZheng();
        //10s后 启动报错的界面
        NetErrorHandler.getSingleton().actionNetError();
    }
    /// <summary>
    /// Second startup phase. It must come after InitAwake, because InitRole's data and the calls
    /// below use state that InitAwake creates.
    /// </summary>
    public void InitStart()
    {
        DebugInfoStr.Singleton().AddDebugInfo("InitStart~~~");
        isNotClick = false;
        this.ClearUI();

        // Role arrays must exist before anything reads roleData or NSNS_formData, such as
        // GetChongkeLevel.
        InitRole();

        //必须第一个执行,用于加载大数据信息
        configNet.Singleton().Start();
        // The call's return value is unused; it only makes sure the ranking singleton exists.
        PaiHangMgr.Singleton();


        ObjectManager.LoadPrefab("God", "AdjustData", this.transform);
        ObjectManager.LoadPrefab("God", "Pool_Sound", this.transform);

        // Relies on Active_Data_Static.ins having been created in InitAwake.
        Active_Data_Static.ins.GetData_Active();
    }

    /// <summary>
    /// Loads the stage-select resources under objRes. objGameMainRoot is taken from their
    /// PreloadRes component; if the prefab or the component is missing, the field keeps its old
    /// value.
    /// </summary>
    public void LoadRes_SelectStage()
    {
        Transform transRes = ConstTools.LoadNewPrefab("Res_SelectStage", Enum_PrefabType.Other, this.objRes.transform);
        if (transRes != null)
        {
            PreloadRes preRoot = transRes.GetComponent<PreloadRes>();
            if (preRoot != null)
            {
                objGameMainRoot = preRoot.objGameMainRoot;
            }
        }
    }


    public void LoadRes_Role(int roleIndex)
    {
        // roleIndex is cast to NSNS_FormType, and its enum name picks the prefab; for Laodaye the
        // name is "Role_Laodaye".
        RoleData.NSNS_FormType eFormType = (RoleData.NSNS_FormType)roleIndex;
        string prefabName = "Role_" + eFormType.ToString();
        string path = ConstTools.GetPrefabPath(prefabName, Enum_PrefabType.Hero);
        GameObject prefab = Resources.Load(path) as GameObject;
        GameObject thiz = GameObject.Instantiate(prefab) as GameObject;

        if (thiz == null)
        {
            Debug.LogError("严重错误！！");
            return;
        }

        // The instance is turned into a still display model: gravity off, every position and
        // rotation axis frozen, and the camera, manager and material scripts disabled.
        thiz.GetComponent<Rigidbody>().useGravity = false;
        thiz.GetComponent<PlayerCamera>().enabled = false;
        thiz.GetComponent<Rigidbody>().constraints =
            RigidbodyConstraints.FreezePositionX |
            RigidbodyConstraints.FreezePositionY |
            RigidbodyConstraints.FreezePositionZ |
            RigidbodyConstraints.FreezeRotationX |
            RigidbodyConstraints.FreezeRotationY |
            RigidbodyConstraints.FreezeRotationZ;
        thiz.GetComponent<PlayerManager>().enabled = false;
        thiz.GetComponent<PlayerMaterial>().enabled = false;

        PlayerManager player = thiz.GetComponent<PlayerManager>();
        // Marks the player as not loaded into a game run and sets its running speed to zero.
        player.isLoadInGame = false;
        player.fRunSpeed_Cur = 0;

        // Parented under objRes at the local origin with unit scale, and tagged PlayerJieLi so it
        // can be told apart from a playing character.
        thiz.transform.parent = objRes.transform;
        thiz.transform.localPosition = Vector3.zero;
        thiz.transform.localRotation = Quaternion.identity;
        thiz.transform.localScale = Vector3.one;
        thiz.transform.tag = "PlayerJieLi";
    }

    /// <summary>
    /// A saved KeySelectRoleFirst means a role was already chosen. It is restored and the main menu
    /// is opened; otherwise the first-role selection screen is shown.
    /// </summary>
    public void StartGame()
    {
        string roleKey = Enum_PlayerPrefsKey.KeySelectRoleFirst.ToString();
        bool isHasRole = PlayerPrefs.HasKey(roleKey);
        if (isHasRole)
        {
            int iRoleType = PlayerPrefs.GetInt(roleKey);
            roleType_NSNS = (RoleData.NSNS_RoleType)iRoleType;
            LoadMainMenu();
        }
        else
        {
            LoadFirstSelectRole();
        }
    }

    /// <summary>
    /// mainmenu is the MainMenuRoot child of the loaded menu prefab, so destroying its parent
    /// removes the whole menu instance.
    /// </summary>
    public void Clear_ButtionCS_Mainmenu()
    {
        if (mainmenu != null)
        {
            // References are not cleared here, so mainmenu and button_cs still point at the
            // destroyed objects until they are replaced.
            Destroy(mainmenu.gameObject.transform.parent.gameObject);
        }
        if (button_cs != null)
        {
            Destroy(button_cs.gameObject);
        }
    }

    /// <summary>
    /// Destroys every child of objUi except those with a TeachBLL component, so tutorial overlays
    /// survive screen changes.
    /// </summary>
    public void ClearUI()
    {
        if (objUi.transform.childCount > 0)
        {
            Transform child = null;
            // Walks from the last child to the first, so the indices still to be visited are not
            // affected by the objects destroyed in this loop.
            for (int i = objUi.transform.childCount - 1; i >= 0; i--)
            {
                child = objUi.transform.GetChild(i);
                TeachBLL teachScript = child.GetComponent<TeachBLL>();
                if (teachScript != null)
                    continue;
                if (child != null)
                {
                    Destroy(child.gameObject);
                }
            }
        }
    }
    public void LoadFirstSelectRole()
    {
        ConstTools.LoadNewPrefab("FirstSelectRoleUiRoot_33", Enum_PrefabType.UI, this.objUi.transform);
    }
    public void LoadMainMenu()
    {
        iTypeEnterView = 0;
        // The prefab must contain a child named MainMenuRoot with MainMenuBLL; its title animation
        // starts as soon as the menu is loaded.
        Transform thiz = ConstTools.LoadNewPrefab(Enum_PrefabName.MainMenuRoot_33.ToString(), Enum_PrefabType.UI, this.objUi.transform);
        mainmenu = thiz.FindChild("MainMenuRoot").GetComponent<MainMenuBLL>();
        mainmenu.StartShowTitle();
    }
    public void LoadButton_CS()
    {
    }

    /// <summary>
    /// Clears the current screen and opens the main menu without the logo animation.
    /// </summary>
    public void OtherViewReturnMianMenu()
    {
        this.ClearUI();
        this.isShowLogoView = false;
        this.LoadMainMenu();
        LoadButton_CS();
    }


    /// <summary>
    /// Unlike the main menu, the stage-select root comes from the UI pool through NewPrefab rather
    /// than being parented under objUi.
    /// </summary>
    public void OtherViewReturnSelectStage()
    {
        this.ClearUI();
        this.isShowLogoView = false;
        this.iTypeEnterView = 1;
        // iTypeEnterView is set to 1 before the screen is created, so the new screen can see that
        // it was entered as a return.
        ConstTools.NewPrefab(Enum_PrefabName.NSNSSelectStageRoot_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
    }
    /// <summary>
    /// Each anchor is built only when its parent Transform is not null; passing null for a side
    /// leaves the old reference for that side unchanged.
    /// </summary>
    public void LoadTop_LR(Transform left, AnchorLT2.Enum_LT_TYPE type1, Transform right, AnchorRT2.Enum_RT_TYPE type2)
    {
        if (left)
        {
            anchorLT = null;
            Transform Anchor_LeftTop = ConstTools.LoadNewPrefab("Anchor-LT 33", Enum_PrefabType.UI, left);
            anchorLT = Anchor_LeftTop.GetComponent<AnchorLT2>();
            anchorLT.stateScript = type1;
        }
        if (right)
        {
            anchorRT = null;
            Transform Anchor_RightTop = ConstTools.LoadNewPrefab("Anchor-RT 33", Enum_PrefabType.UI, right);
            anchorRT = Anchor_RightTop.GetComponent<AnchorRT2>();
            anchorRT.stateScript = type2;
            // Only this overload refreshes the coin display on the right anchor after creating it.
            anchorRT.DrawJinBi();
        }
    }
    /// <summary>
    /// Same as the overload above, plus an optional top anchor; the right anchor here is created
    /// without calling DrawJinBi.
    /// </summary>
    public void LoadTop_LR(Transform left, AnchorLT2.Enum_LT_TYPE type1, Transform right, AnchorRT2.Enum_RT_TYPE type2, Transform top)
    {
        if (left)
        {
            anchorLT = null;
            Transform Anchor_LeftTop = ConstTools.LoadNewPrefab("Anchor-LT 33", Enum_PrefabType.UI, left);
            anchorLT = Anchor_LeftTop.GetComponent<AnchorLT2>();
            anchorLT.stateScript = type1;
        }
        if (top)
        {
            anchorTOP = null;
            Transform Anchor_Top = ConstTools.LoadNewPrefab("Anchor-Top 33", Enum_PrefabType.UI, top);
            anchorTOP = Anchor_Top.GetComponent<AnchorTop3>();
        }
        if (right)
        {
            anchorRT = null;
            Transform Anchor_RightTop = ConstTools.LoadNewPrefab("Anchor-RT 33", Enum_PrefabType.UI, right);
            anchorRT = Anchor_RightTop.GetComponent<AnchorRT2>();
            anchorRT.stateScript = type2;
        }
    }

    void Update()
    {
        // While clicks are blocked, Escape and the logo replay are ignored as well.
        if (isNotClick)
            return;

        if (isLogoAction && mainmenu != null)
        {
            isLogoAction = false;
            mainmenu.StartShowTitle();
        }
        // Escape with a message box already open does nothing. Otherwise the game is paused and
        // the quit prompt is shown, with a cancel action that fits the current state.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (MessageBox.isShow)
            {
                return;
            }

            isForcePause = true;
            MessageBox.ButtonNoEvent1 backHomeEvent = Resume;
            // During a running game, the player's input is saved only on the first Escape.
            // Cancelling then runs GameMainBLL.Resume after a forced pause, and the time counter
            // is stopped.
            if (GameMainBLL.ins != null && gameState == Enum_GameState.Game_Running)
            {
                if (GameMainBLL.ins.playerManager != null && !showQuitMessage)
                {
                    GameMainBLL.bPlayerInput_beforePause = GameMainBLL.ins.playerManager.GetPlayerInput();
                }
                backHomeEvent = GameMainBLL.ins.Resume;
                GameMainBLL.ins.PauseForced(false);
                Times_CS.ins.attrCountType = Times_CS.Enum_TimeCountType.None;
                showQuitMessage = true;
            }
            else if (GameMainBLL.ins != null)
            {
                // In other scenes that have a GameMainBLL, the current time scale is kept in
                // fPrevTimeScale and time is frozen; the local Resume later restores it.
                GameMainBLL.ins.fPrevTimeScale = Time.timeScale;
                GameRootBLL.SetTimeScale(0);
            }

            // The cancel action is stored before the prompt opens, because the platform manager
            // reports a cancel later through CancelQuit_SDK.
            cancelQuitEvent = backHomeEvent;
            QuitGame_SDK();
        }
    }

    /// <summary>
    /// 退出时弹出对话框点否返回游戏，弹出UI，暂停游戏
    /// </summary>
    private void Resume()
    {
        // Lowers the forced pause and restores the time scale saved by Update; with no
        // GameMainBLL, only the flag changes.
        isForcePause = false;
        if (GameMainBLL.ins != null)
        {
            GameRootBLL.SetTimeScale(GameMainBLL.ins.fPrevTimeScale);
        }
    }

    /// <summary>
    /// When the Android manager exists, the quit prompt is handed to it; otherwise the game quits
    /// at once.
    /// </summary>
    private void QuitGame_SDK()
    {
        //careful if android sdk has not been started, stop some functions.
        if (AndroidManager.ins != null)
        {
            AndroidManager.ins.QuitGame_SDK();
        }
        else
        {
            QuitGame();
        }
    }

    /// <summary>
    /// Runs only when the Android manager exists and a cancel action is pending. It is cleared
    /// after one use, so a second cancel does nothing.
    /// </summary>
    public void CancelQuit_SDK()
    {
        if (AndroidManager.ins != null && cancelQuitEvent != null)
        {
            cancelQuitEvent();
            cancelQuitEvent = null;
        }
    }

    /// <summary>
    /// Unloads unused assets, asks Unity to quit, and then kills the current process as well.
    /// </summary>
    public void QuitGame()
    {
        Resources.UnloadUnusedAssets();
        Application.Quit();
        System.Diagnostics.Process.GetCurrentProcess().Kill();
    }

    /// <summary>
    /// Builds one RoleData per enum value, up to Length and EnumLength, so each array index equals
    /// the enum's int value.
    /// </summary>
    private void InitRole()
    {
        int i = 0;
        roleData = new RoleData[(int)RoleData.RoleType.Length];
        for (i = 0; i < roleData.Length; i++)
        {
            roleData[i] = new RoleData((RoleData.RoleType)i);
        }

        //NSNS 版角色
        NSNS_formData = new RoleData[(int)RoleData.NSNS_FormType.EnumLength];
        for (i = 0; i < NSNS_formData.Length; i++)
        {
            NSNS_formData[i] = new RoleData((RoleData.NSNS_FormType)i);
        }
    }

    /// <summary>
    /// Maps the five listed role types to 0 to 4; any other type, including HuiHuangDi, gives 0.
    /// The int overload below is its inverse.
    /// </summary>
    public static int GetTypeName(RoleData.RoleType typeCurr)
    {
        if (typeCurr == RoleData.RoleType.HuoYanShen)
        {
            return 0;
        }
        else if (typeCurr == RoleData.RoleType.GuangHuiShen)
        {
            return 1;
        }
        else if (typeCurr == RoleData.RoleType.TuoShen)
        {
            return 2;
        }
        else if (typeCurr == RoleData.RoleType.ShuiShen)
        {
            return 3;
        }
        else if (typeCurr == RoleData.RoleType.TianShen)
        {
            return 4;
        }
        else
            return 0;
    }
    /// <summary>
    /// Inverse of the overload above: 0 to 4 give the five role types, and any other number gives
    /// HuoYanShen.
    /// </summary>
    public static RoleData.RoleType GetTypeName(int iType)
    {
        if (iType == 0)
        {
            return RoleData.RoleType.HuoYanShen;
        }
        else if (iType == 1)
        {
            return RoleData.RoleType.GuangHuiShen;
        }
        else if (iType == 2)
        {
            return RoleData.RoleType.TuoShen;
        }
        else if (iType == 3)
        {
            return RoleData.RoleType.ShuiShen;
        }
        else if (iType == 4)
        {
            return RoleData.RoleType.TianShen;
        }
        else
            return RoleData.RoleType.HuoYanShen;
    }

    /// <summary>
    /// Model slots use a different order from GetTypeName: for example TianShen is 1 here but 4
    /// there, and HuiHuangDi has slot 5.
    /// </summary>
    public static int GetModelIndex(RoleData.RoleType typeCurr)
    {
        if (typeCurr == RoleData.RoleType.HuoYanShen)
        {
            return 0;
        }
        else if (typeCurr == RoleData.RoleType.GuangHuiShen)
        {
            return 2;
        }
        else if (typeCurr == RoleData.RoleType.TuoShen)
        {
            return 3;
        }
        else if (typeCurr == RoleData.RoleType.TianShen)
        {
            return 1;
        }
        else if (typeCurr == RoleData.RoleType.ShuiShen)
        {
            return 4;
        }
        else if (typeCurr == RoleData.RoleType.HuiHuangDi)
        {
            return 5;
        }
        else
            return 0;
    }

    /// <summary>
    /// Mission progress is saved on quit only if InitAwake created missionData.
    /// </summary>
    void OnApplicationQuit()
    {
        if(missionData != null)
        {
            missionData.SaveAll();
        }
    }

    /// <summary>
    /// The handler takes no argument, so it toggles on each call. The first call pauses the running
    /// game and raises isPauseGlobal; the next one only lowers the flag. Without a GameRootBLL the
    /// call does nothing.
    /// </summary>
    void OnApplicationPause()
    {
        if (GameRootBLL.ins == null)
            return;

        if (isPauseGlobal)
        {

            Debug.Log("OnApplicationPause onResume -----------"+isGameStartView);
            isPauseGlobal = false;
        }
        else
        {
            Debug.Log("OnApplicationPause onPause =====" + isGameStartView);
            GameMainBLL.ins.Pause();
            isPauseGlobal = true;
        }
    }

    void OnApplicationFocus()
    {
        if (GameRootBLL.ins == null)
            return;
    }

    /// <summary>
    /// 添加 道具的 临时数据信息
    /// </summary>
    public static void AddItemGroupData(string name, ItemGroupData data)
    {
        // Duplicate names are ignored, so the data stored first stays.
        if (!ContainsItemGroupData(name))
        {
            tableDiWuDataBuff.Add(name, data);
        }
    }

    /// <summary>
    /// 获得 道具的 临时数据信息
    /// </summary>
    public static ItemGroupData GetItemGroupData(string name)
    {
        // Returns null for a name that was never added.
        if (ContainsItemGroupData(name))
        {
            return tableDiWuDataBuff[name] as ItemGroupData;
        }
        return null;
    }

    /// <summary>
    /// 判断 道具的 临时数据信息是否 存储了对应 名称
    /// </summary>
    public static bool ContainsItemGroupData(string name)
    {
        return tableDiWuDataBuff.ContainsKey(name);
    }


    /// <summary>
    /// Calls Reset on every stored entry; the entries stay in the table.
    /// </summary>
    public static void ResetItemGroupDataState()
    {
        ItemGroupData groupData = null;
        foreach (string key in tableDiWuDataBuff.Keys)
        {
            groupData = tableDiWuDataBuff[key] as ItemGroupData;
            groupData.Reset();
        }
    }

    /// <summary>
    /// 切换游戏场景环境,设置雾的颜色,光强?
    /// </summary>
    public static void SetRenderSetting(Enum_RenderSetting type)
    {
        // Each row of arrRenderSetting is laid out as: fog on flag (1 means on), fog red, green
        // and blue from 0 to 255, fog start distance, fog end distance, then ambient red, green
        // and blue.
        int index = (int)type;
        RenderSettings.fog = ConstValue.arrRenderSetting[index, 0] == 1;
        float r = 0f;
        float g = 0f;
        float b = 0f;
        // When fog is off, the fog color and distances keep their previous values; only the
        // ambient light is set. For example, a stored 255 becomes 1.0 and 128 becomes about 0.502.
        if (RenderSettings.fog)
        {
            r = ConstValue.arrRenderSetting[index, 1] / 255f;
            g = ConstValue.arrRenderSetting[index, 2] / 255f;
            b = ConstValue.arrRenderSetting[index, 3] / 255f;
            RenderSettings.fogColor = new Color(r, g, b);
            RenderSettings.fogStartDistance = ConstValue.arrRenderSetting[index, 4];
            RenderSettings.fogEndDistance = ConstValue.arrRenderSetting[index, 5];
        }

        r = ConstValue.arrRenderSetting[index, 6] / 255f;
        g = ConstValue.arrRenderSetting[index, 7] / 255f;
        b = ConstValue.arrRenderSetting[index, 8] / 255f;
        RenderSettings.ambientLight = new Color(r, g, b);
    }

    /// <summary>
    /// 进入游戏载入所有的关卡是否开启信息
    /// </summary>
    public void LoadStageState()
    {
        // Reads the comma-separated list of int stage states written by SaveStageState or
        // InitStageState.
        string key = Enum_PlayerPrefsKey.keyArrStageState.ToString();
        string strLoad = PlayerPrefs.GetString(key);
        string[] arrLoad = strLoad.Split(',');

        // Stops at the shorter of the saved list and the array. For example, a saved "1,0" fills
        // only the first two stages, and the rest keep the array's default value.
        for (int i = 0; i < arrLoad.Length && i < ConstValue.arrStageState.Length; i++)
        {
            ConstValue.arrStageState[i] = (Enum_StageState)(int.Parse(arrLoad[i]));
        }

        // The first five stages are always forced open, but only in memory; the saved string is
        // left unchanged.
        ConstValue.arrStageState[0] = Enum_StageState.Open;
        ConstValue.arrStageState[1] = Enum_StageState.Open;
        ConstValue.arrStageState[2] = Enum_StageState.Open;
        ConstValue.arrStageState[3] = Enum_StageState.Open;
        ConstValue.arrStageState[4] = Enum_StageState.Open;
    }
    /// <summary>
    /// 进入游戏保存所有的关卡是否开启信息
    /// </summary>
    public void SaveStageState()
    {
        // Joins all iStageCountWash states as ints, for example "1,1,0,0" for four stages, the
        // format LoadStageState reads back.
        string key = Enum_PlayerPrefsKey.keyArrStageState.ToString();
        string strSave = ((int)ConstValue.arrStageState[0]).ToString();
        for (int i = 1; i < ConstValue.iStageCountWash; i++)
        {
            strSave += ",";
            strSave += ((int)ConstValue.arrStageState[i]).ToString();
        }

        PlayerPrefs.SetString(key, strSave);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 初始化 所以关卡 的状态
    /// 第一次进入游戏  前5个关卡可以打开,其他的都是不允许打开的.
    /// 当再次进入游戏之后 读一下配置信息.
    /// </summary>
    public void InitStageState()
    {
        //首次读取角色状态信息
        string[] arrStageStarLoad = ConstValue.strUnlockStageStar.Split(',');
        // Every stage starts at 0. Each entry in strUnlockStageStar has the form "stage#..." with
        // a 1-based stage number first, and each listed stage is set to 1.
        int[] loadBuff = new int[ConstValue.iStageCountWash];
        for (int i = 0; i < loadBuff.Length; i++)
        {
            loadBuff[i] = 0;
        }
        //读取战斗数据配置信息
        int iLoadNum = 0;
        if (arrStageStarLoad != null)
        {
            iLoadNum = arrStageStarLoad.Length;
            for (int i = 0; i < iLoadNum; i++)
            {
                string[] arrUnlock = arrStageStarLoad[i].Split('#');
                int indexBuff = int.Parse(arrUnlock[0]);
                // Stage numbers past the stage count are skipped. For example, "3#5,7#10" sets
                // stages 3 and 7 (indices 2 and 6) to 1.
                if (indexBuff - 1 < loadBuff.Length)
                    loadBuff[indexBuff - 1] = 1;
            }
        }

        string str = loadBuff[0].ToString();
        ConstValue.arrStageState[0] = (Enum_StageState)loadBuff[0];

        for (int i = 1; i < ConstValue.iStageCountWash; i++)
        {
            str += ",";
            str += loadBuff[i].ToString();
            ConstValue.arrStageState[i] = (Enum_StageState)loadBuff[i];
        }
        // The string is saved before the first five stages are forced open below, so those forced
        // values are not part of the saved data.
        PlayerPrefs.SetString("keyArrStageState", str);
        PlayerPrefs.Save();

        ConstValue.arrStageState[0] = Enum_StageState.Open;
        ConstValue.arrStageState[1] = Enum_StageState.Open;
        ConstValue.arrStageState[2] = Enum_StageState.Open;
        ConstValue.arrStageState[3] = Enum_StageState.Open;
        ConstValue.arrStageState[4] = Enum_StageState.Open;
    }

    /// <summary>
    /// 保存使用 PlayerPrefs  数据信息
    /// </summary>
    public static void SaveStageStar()
    {
        // Recounts starGetAll from the flags while building the string, so the total always
        // matches what is saved.
        ConstValue.starGetAll = 0;
        string strSave;
        if (ConstValue.arrStageStar[0, 0])
        {
            strSave = "1";
            ConstValue.starGetAll++;
        }
        else
        {
            strSave = "0";
        }
        // Flattens the 2D array row by row: entry i is stage i / iStage_StarNum and star i %
        // iStage_StarNum. With 3 stars per stage, entry 7 is stage 2 (index) and star 1.
        for (int i = 1; i < ConstValue.iStageCountWash * ConstValue.iStage_StarNum; i++)
        {
            if (ConstValue.arrStageStar[i / ConstValue.iStage_StarNum, i % ConstValue.iStage_StarNum])
            {
                strSave += ",1";
                ConstValue.starGetAll++;
            }
            else
            {
                strSave += ",0";
            }
        }
        PlayerPrefs.SetString(Enum_PlayerPrefsKey.keyStarSave.ToString(), strSave);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 读取  PlayerPrefs  数据信息
    /// </summary>
    public static void LoadStageStar()
    {
        // Reads the comma-separated string written by SaveStageStar or InitStageStar.
        string strLoad = PlayerPrefs.GetString(Enum_PlayerPrefsKey.keyStarSave.ToString());
        string[] str = strLoad.Split(',');
        ConstValue.starGetAll = 0;

        // len is the number of whole stages in the save. With 3 stars per stage, 72 entries make
        // 24 stages, and stages past len get no stars.
        int len = str.Length / ConstValue.iStage_StarNum;

        for (int i = 0; i < ConstValue.iStageCountWash; i++)
        {
            if (i >= len)
            {
                ConstValue.arrStageStar[i, 0] = false;
                ConstValue.arrStageStar[i, 1] = false;
                ConstValue.arrStageStar[i, 2] = false;
            }
            else
            {
                // Each parsed value is added to starGetAll as it stands, so with "0" and "1"
                // entries the total equals the number of true flags. The three assignments per
                // stage assume three stars per stage.
                ConstValue.arrStageStar[i, 0] = 1 == int.Parse(str[i * ConstValue.iStage_StarNum]);
                ConstValue.starGetAll += int.Parse(str[i * ConstValue.iStage_StarNum]);
                ConstValue.arrStageStar[i, 1] = 1 == int.Parse(str[i * ConstValue.iStage_StarNum + 1]);
                ConstValue.starGetAll += int.Parse(str[i * ConstValue.iStage_StarNum + 1]);
                ConstValue.arrStageStar[i, 2] = 1 == int.Parse(str[i * ConstValue.iStage_StarNum + 2]);
                ConstValue.starGetAll += int.Parse(str[i * ConstValue.iStage_StarNum + 2]);
            }
        }
    }
    /// <summary>
    /// 进入游戏 初始化 所有的关卡数据投入均为没有 星星
    /// </summary>
    public static void InitStageStar()
    {
        // Writes iStageCountWash * iStage_StarNum zeros; the in-memory flags stay false from the
        // allocation in InitAwake.
        string strSave = "0";
        for (int i = 1; i < ConstValue.iStageCountWash * ConstValue.iStage_StarNum; i++)
        {
            strSave += ",0";
        }
        PlayerPrefs.SetString(Enum_PlayerPrefsKey.keyStarSave.ToString(), strSave);
        PlayerPrefs.Save();

    }


    /// <summary>
    /// 初始化道具等级
    /// </summary>
    public void InitData_DaoJuLevel()
    {
    }


    /// <summary>
    /// 解锁角色
    /// </summary>
    public void UnlockTheRole(RoleData.NSNS_FormType roleType)
    {
        // Unlocking stores the key "Unlock_" plus the form name. Only the key's presence is
        // checked later, by IsHaveChongKe, GetChongkeLevel and ResetFormType.
        Debug.Log("直接购买角色解锁 roleType: " + roleType);
        string key = "Unlock_";
        string keyRole = key + roleType.ToString();
        PlayerPrefs.SetString(keyRole, key);
        PlayerPrefs.Save();

        // If no form was chosen yet, the newly unlocked form becomes the current one.
        if (formType_NSNS == RoleData.NSNS_FormType.EnumLength)
        {
            formType_NSNS = roleType;
        }
    }

    /// <summary>
    /// 是否解锁了某个角色类型
    /// </summary>
    public bool IsUnlockRole(RoleData.RoleType roleType)
    {
        int iSelect = (int)roleType;
        // GetString returns an empty string for a missing key, so a role counts as unlocked only
        // when its SelectRoleUiRoot.strKey entry holds a non-empty value.
        string isHasUnlock = PlayerPrefs.GetString(SelectRoleUiRoot.strKey[iSelect]);
        if (!string.IsNullOrEmpty(isHasUnlock))
        {
            //解锁了  
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获得  默认激活码礼包
    /// </summary>
    public void GetJiHuoMaLiBao()
    {
        Transform thiz = ConstTools.NewPrefab(Enum_PrefabName.DaoJuUiRoot_LiBao_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        if (thiz != null)
        {
            thiz.GetComponent<LiBaoRoot>().Init(3);//3代表激活码礼包
        }
    }

    /// <summary>
    /// 返回  总付费数据
    /// </summary>
    public static int totalPayRMB
    {
        // Total payment as saved under KeyTotolPayRMB; 0 when nothing was saved.
        get
        {
            string key = Enum_PlayerPrefsKey.KeyTotolPayRMB.ToString();
            int tmp = 0;
            if (PlayerPrefs.HasKey(key))
            {
                tmp = PlayerPrefs.GetInt(key);
            }
            return tmp;
        }
    }

    /// <summary>
    /// 获得登录天数总数
    /// </summary>
    public void GetLoginDaysTotal()
    {
        // Loads the saved login-day count, or 0 when none exists.
        string key = Enum_PlayerPrefsKey.KeyLoginDaysTotal.ToString();
        if (PlayerPrefs.HasKey(key))
        {
            LoginDaysTotal = PlayerPrefs.GetInt(key);
        }
        else
        {
            LoginDaysTotal = 0;
        }
    }


    /// <summary>无尽模式:
    /// 	读取并设置高分
    /// </summary>
    public void GetEndlessHighScore()
    {

        // Clears the record flag and loads the saved endless best. A missing key is seeded with 0
        // and saved, so later reads always find it.
        isHighMeter = false;
        string key = Enum_PlayerPrefsKey.KeyEndlessHighScore.ToString();
        if (PlayerPrefs.HasKey(key))
        {
            HighMeter = PlayerPrefs.GetInt(key);
        }
        else
        {
            HighMeter = 0;
            PlayerPrefs.SetInt(key, HighMeter);
            PlayerPrefs.Save();
        }
    }


    /// <summary> 无尽模式 存储最高分 
    /// 存储高分，每次存储都会设置内存记录角色最大值HighMeter
    /// </summary>
    /// <param name="high">存储的高分数值</param>
    public void SaveHighScore(int high)
    {
        // Replaces the record only when strictly higher. For example, with 500 stored, 500 keeps
        // the old record and clears isHighMeter, while 501 is saved and sets it.
        string key = Enum_PlayerPrefsKey.KeyEndlessHighScore.ToString();
        if (PlayerPrefs.HasKey(key))
        {
            int high1 = PlayerPrefs.GetInt(key);
            if (high > high1)
            {
                HighMeter = high;
                PlayerPrefs.SetInt(key, HighMeter);
                PlayerPrefs.Save();

                isHighMeter = true;
            }
            else
            {
                isHighMeter = false;
            }
        }
        else
        {
            // With no saved record, any score, even 0, becomes the record and counts as a new
            // best.
            HighMeter = high;
            PlayerPrefs.SetInt(key, HighMeter);
            PlayerPrefs.Save();

            isHighMeter = true;
        }

    }


    /// <summary>
    /// 读取配置文件
    /// </summary>
    /// 
    ///  DaoJu_Data   
    ///  MissionOther
    public void ReadData()
    {
        // One reader loads four tables in a fixed order, each tagged with its Enum_ReadType so its
        // rows go to the matching place.
        readData = new Read_Data_33();
        string file1 = "DaoJu_Data";
        readData.ReadData_BTB(file1, Read_Data_33.Enum_ReadType.读取道具);


        string file2 = "MissionOther";
        readData.ReadData_BTB(file2, Read_Data_33.Enum_ReadType.额外任务);


        string file3 = "StageStar_Data";
        readData.ReadData_BTB(file3, Read_Data_33.Enum_ReadType.关卡评星);

        string file4 = "Active_Data";
        readData.ReadData_BTB(file4, Read_Data_33.Enum_ReadType.活动内容);
    }

    /// <summary>
    /// 生成结算界面 选择关卡界面 跳转连接
    /// </summary>
    public static Transform GoToSelectStageUI()
    {
        // Marks that the screen is reached from the results screen, opens the select-stage root
        // from the UI pool, and sets viewButtom to SelectStage. It calls through ins, so Awake
        // must have run.
        ConstValue.isAccountBack = true;
        Transform temp = ConstTools.NewPrefab(Enum_PrefabName.SelectStageRoot.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        GodBLL.viewButtom = Enum_viewButtom.SelectStage;
        ins.LoadButton_CS();
        return temp;
    }
    /// <summary>
    /// 看退出到结算面板 连接
    /// </summary>
    public static bool QuitToAccountUI()
    {
        // Picks the endless or the normal results prefab depending on isEndless, and returns false
        // only when no prefab instance was created.
        Transform thiz;

        // In endless mode the results screen gets the player's total straight distance, if a
        // PlayerManager is still present.
        if (ConstValue.isEndless)
        {
            thiz = ConstTools.NewPrefab(Enum_PrefabName.GameAccountUiRoot_Endless_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
            if (PlayerManager.ins != null)
            {
                thiz.GetComponent<AccountRoot_Endless>().Set_Account(PlayerManager.ins.attrSumStraightDis);
            }
        }
        else
        {
            thiz = ConstTools.NewPrefab(Enum_PrefabName.GameAccountUiRoot_33.ToString(), Enum_PrefabType.UI, Enum_PoolName.UI.ToString());
        }
        // When a game is still present, the result screen computes its data from the stage time,
        // and then the whole game root object is destroyed.
        if (thiz != null)
        {
            if (GameMainBLL.ins != null)
            {
                thiz.GetComponent<GameAccountUiRoot_33>().ComputeData(GameMainBLL.ins.uiRootBLL.fTimeGame_stage);
                Destroy(GameRootBLL.ins.transform.gameObject);
            }

            // The time scale is reset to 1 so the results screen is not left frozen by an earlier
            // pause.
            GameRootBLL.SetTimeScale(1);
            return true;
        }
        return false;
    }

    /// <summary>
    /// 初始化 关卡内额外任务信息
    /// 对任务进行赋值，任务信息和游戏数据相关的也要进行设置
    /// 
    /// </summary>
    public void InitMissionInfo()
    {
        //清理
        publicData.ClearMission_Other_GetItem();

        // Two slots are filled from mission columns 1 and 2 of the current stage's row; a slot
        // holds null when no matching mission is found.
        publicData.missionOther = new MissionOther_Node_33[2];
        publicData.missionOther[0] = InitMissonInfo_TeShu(1);
        publicData.missionOther[1] = InitMissonInfo_TeShu(2);
    }
    /// <summary>
    /// 查找，赋值信息
    /// </summary>
    /// <param name="MissionID"></param>
    /// <returns></returns>
    private MissionOther_Node_33 InitMissonInfo_TeShu(int MissionID) //MissionID表示额外任务 1：额外任务1 2：额外任务2
    {
        // In 寻宝模式, the row is found by matching column 0 against strStageID_XunBao, and str stays
        // empty if none matches. In other modes, the row is taken directly by the 1-based
        // iStageIndex.
        string str = string.Empty;
        if (ConstValue.attrStageMode == Enum_StageMode.寻宝模式)
        {
            int jj = 0;
            for (jj = 0; jj < publicData.List_JiangLi_Stage.Count; jj++)
            {
                if (ConstValue.strStageID_XunBao.Equals(publicData.List_JiangLi_Stage[jj].strStageStarData[0]))
                {
                    str = publicData.List_JiangLi_Stage[jj].strStageStarData[MissionID];
                    break;
                }
            }
        }
        else
        {
            str = publicData.List_JiangLi_Stage[ConstValue.iStageIndex - 1].strStageStarData[MissionID];
        }

        int i = 0;
        // The mission ID string is looked up in list_Mission_Other. The matching entry has its
        // progress and finished state reset before it is returned.
        for (i = 0; i < publicData.list_Mission_Other.Count; i++)
        {
            if (publicData.list_Mission_Other[i].str_MissionId.Equals(str))
            {
                publicData.list_Mission_Other[i].i_num_curr = 0;
                publicData.list_Mission_Other[i].enum_finshed_type = MissionOther_Node_33.Enum_Finshed_Type.None;
                return publicData.list_Mission_Other[i];
            }
        }
        return null;
    }

    /// <summary>
    /// 初始化 关卡评星相关信息
    /// </summary>
    public void InitStageStarInfo()
    {
        //首先进入游戏先清零
        ConstValue.prefab_StageStar = string.Empty;

        //读取 奖励 信息
        //正确格式： "1*0,2*0,3*0,4*0,5*0,6*0,7*0,8*0,9*0,10*0,11*0,12*0,13*0,14*0,15*0,16*0,17*0,18*0,19*0,20*0,21*0,22*0,23*0,24*0";
        string keyStageStar = Enum_PlayerPrefsKey.KeyStageStarSave.ToString();

        //分节字符串
        ConstValue.prefab_StageStar_fenjie = new string[ConstValue.iStageCountWash, ConstValue.iStage_LenNum];
        // The saved format is "stage*value" per stage, comma-separated. Each entry is split into
        // the stage number (column 0) and the value (column 1); each entry must contain a '*'.
        if (PlayerPrefs.HasKey(keyStageStar))
        {
            ConstValue.prefab_StageStar = PlayerPrefs.GetString(keyStageStar);
            string[] arrStageStar = ConstValue.prefab_StageStar.Split(',');
            for (int i = 0; i < ConstValue.iStageCountWash; i++)
            {
                string[] arrSum = arrStageStar[i].Split('*');
                ConstValue.prefab_StageStar_fenjie[i, 0] = arrSum[0];
                ConstValue.prefab_StageStar_fenjie[i, 1] = arrSum[1];
            }
        }
        else
        {
            // With nothing saved, a default is built where stage 1 has the value 9 and every other
            // stage 0; for three stages this gives "1*9,2*0,3*0". It is saved right away.
            string strTemp = string.Empty;
            for (int i = 0; i < ConstValue.iStageCountWash; i++)
            {
                string value = "9";
                if (i == 0)
                {
                    strTemp = (1) + "*" + value;

                    //分节字符串
                    ConstValue.prefab_StageStar_fenjie[i, 0] = "1";
                    ConstValue.prefab_StageStar_fenjie[i, 1] = value;
                }
                else
                {
                    value = "0";
                    strTemp = strTemp + "," + (i + 1) + "*" + value;

                    //分节字符串
                    ConstValue.prefab_StageStar_fenjie[i, 0] = (i + 1) + "";
                    ConstValue.prefab_StageStar_fenjie[i, 1] = value;
                }
            }
            ConstValue.prefab_StageStar = strTemp;

            PlayerPrefs.SetString(keyStageStar, strTemp);
            PlayerPrefs.Save();
        }

        // Recomputes starGetAll from the split values once they exist.
        GetAllStageStarNum();
    }


    /// <summary>
    /// 存储 评星 信息,这里只是存储游戏运行信息.
    /// </summary>
    public void SavePrefab_StageStar(int indexStage, int num)
    {
        // indexStage is 1-based. The stage's row is overwritten with its number and the new value.
        ConstValue.prefab_StageStar_fenjie[indexStage - 1, 0] = indexStage + string.Empty;
        ConstValue.prefab_StageStar_fenjie[indexStage - 1, 1] = num + string.Empty;

        // If the following stage exists and still holds "0", it is changed to "9". For example,
        // saving stage 4 sets row 3 and turns row 4 from "0" into "9".
        if (indexStage < ConstValue.iStageCountWash && ConstValue.prefab_StageStar_fenjie[indexStage, 1] == 0 + string.Empty)
        {
            ConstValue.prefab_StageStar_fenjie[indexStage, 1] = 9 + string.Empty;
        }

        // Rebuilds the full comma-separated string from every row, keeping prefab_StageStar and
        // PlayerPrefs in step; starGetAll is not recounted here.
        string strBuff = string.Empty;
        for (int i = 0; i < ConstValue.iStageCountWash; i++)
        {
            string value = ConstValue.prefab_StageStar_fenjie[i, 0] + "*" + ConstValue.prefab_StageStar_fenjie[i, 1];
            if (i == ConstValue.iStageCountWash - 1)
            {
                strBuff += (value);
            }
            else
            {
                strBuff = strBuff + value + ",";
            }
        }

        ConstValue.prefab_StageStar = strBuff;
        PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyStageStarSave.ToString(), strBuff);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 存储关卡信息.玩家 玩到几号关卡
    /// </summary>
    public void SaveStageInfo()
    {
        // Only stage-list and quiz modes go on to save stage progress. Every other mode returns here.
        if (ConstValue.attrStageMode != Enum_StageMode.关卡模式 && ConstValue.attrStageMode != Enum_StageMode.答题模式)
        {
            return;
        }
        int iIndexCurr = ConstValue.iStageIndex;//当前完成的关卡

        // Progress to the next stage is only applied when the finished stage was the furthest one
        // reached.
        bool isCurrMax = false;
        if (ConstValue.iStageIndexMax == iIndexCurr)
        {
            isCurrMax = true;
        }

        // The next stage is capped at the stage count. For example, with 30 stages, finishing 30
        // gives 30, not 31.
        int iStageCanPlay = iIndexCurr + 1;//解锁的关卡
        //解锁的关卡索引已经大于最大的关卡索引
        if (iStageCanPlay > ConstValue.iStageCountWash)
        {
            iStageCanPlay = ConstValue.iStageCountWash;
        }

        // Finishing the furthest stage raises the maximum and tells the select screen that a stage
        // was just finished. For example, max 5 and finishing stage 5 make the max 6.
        if (iStageCanPlay > ConstValue.iStageIndexMax)
        {
            ConstValue.iStageIndexMax = iStageCanPlay;
            NSNSSelectStageRoot_Dynamic.bJustFinish = true;
        }

        //设置 选择关卡UI 内记录的 关卡号
        if (isCurrMax && ConstValue.iStageIndexMax == iStageCanPlay)
        {
            // The current stage moves forward only in that same case. Replaying stage 3 with max 6
            // leaves both values as they are.
            ConstValue.iStageIndex = iStageCanPlay;
        }

        //存储信息
        PlayerPrefs.SetInt("keyStage", ConstValue.iStageIndex);
        // The current and maximum stage numbers are saved before the star total is rebuilt.
        PlayerPrefs.SetInt("keyStageMax", ConstValue.iStageIndexMax);
        PlayerPrefs.Save();

        //保存星星 相关
        ConstValue.starGetAll = 0;
        // Sums the stars of stages 1 to iStageIndexMax - 1. For example, with max 4, stages 1 to 3
        // are added.
        for (int i = 1; i < ConstValue.iStageIndexMax; i++)
        {
            int iStar = int.Parse(ConstValue.prefab_StageStar_fenjie[i - 1, 1]);
            // A value outside 1 to 3 is logged but still added to the total.
            if (iStar != 1
                && iStar != 2
                && iStar != 3)
            {
                Debug.Log("严重错误.");
            }
            ConstValue.starGetAll += iStar;
        }
        // The last stage is counted only once it is the maximum stage and holds a value from 1 to
        // 3.
        if (ConstValue.iStageIndexMax == ConstValue.iStageCountWash)
        {
            int iStar = int.Parse(ConstValue.prefab_StageStar_fenjie[ConstValue.iStageIndexMax - 1, 1]);
            if (iStar == 1
                || iStar == 2
                || iStar == 3)
            {
                ConstValue.starGetAll += iStar;
            }
        }
    }
    /// <summary>
    /// 获得星星数量
    /// </summary>
    public int GetPrefab_StageStar(int indexStage)
    {
        //正确格式： "1*0,2*0,3*0,4*0,5*0,6*0,7*0,8*0,9*0,10*0,11*0,12*0,13*0,14*0,15*0,16*0,17*0,18*0,19*0,20*0,21*0,22*0,23*0,24*0";
        int tempNum = -1;

        //指定的关卡不存在报错
        if (indexStage < 1 || indexStage > ConstValue.iStageCountWash)
        {
            Debug.LogError("获得关卡所得星星数量  关卡编号传递错误..");
            return tempNum;
        }

        // Returns -1 for a stage number outside 1 to iStageCountWash. Otherwise it returns the
        // stored value as it stands, which may also be 0 or 9.
        tempNum = int.Parse(ConstValue.prefab_StageStar_fenjie[indexStage - 1, 1]);
        return tempNum;
    }
    /// <summary>
    /// 动态的计算区间星星数量
    /// </summary>
    /// <param name="startIndex">起始星星编号(从0开始)</param>
    /// <param name="startLen">要计算的某个区间长度</param>
    public int GetAllStageStarNum_From(int startIndex, int startLen)
    {
        // startIndex is 0-based and the range is [startIndex, startIndex + startLen); for example
        // 0 and 10 cover stages 1 to 10. Only values from iStageStar_One to iStageStar_Three are
        // counted.
        int tempStarNum = 0;
        for (int i = startIndex; i < startIndex + startLen; i++)
        {
            int tempStar = int.Parse(ConstValue.prefab_StageStar_fenjie[i, 1]);
            if (tempStar >= ConstValue.iStageStar_One && tempStar <= ConstValue.iStageStar_Three)
            {
                tempStarNum += tempStar;
            }
        }

        return tempStarNum;
    }
    /// <summary>
    /// 计算获得的所有星星数
    /// </summary>
    public void GetAllStageStarNum()
    {
        // Same counting rule as above over every stage; the result replaces starGetAll.
        int tempStarNum = 0;
        for (int i = 0; i < ConstValue.iStageCountWash; i++)
        {
            int tempStar = int.Parse(ConstValue.prefab_StageStar_fenjie[i, 1]);
            if (tempStar >= ConstValue.iStageStar_One && tempStar <= ConstValue.iStageStar_Three)
            {
                tempStarNum += tempStar;
            }
        }
        ConstValue.starGetAll = tempStarNum;
    }


    /// <summary>
    /// 初始化 额外特殊任务是否完成  (不是0 就是1)
    /// </summary>
    public void InitOtherMission()
    {
        // With nothing saved, the default string such as "1*0,2*0,...,n*0" is kept only in memory.
        // It is first written by Save_OtherMission_Stage.
        string keyOtherMissionStage = Enum_PlayerPrefsKey.KeyOtherMissionStage.ToString();
        if (PlayerPrefs.HasKey(keyOtherMissionStage))
        {
            ConstValue.prefab_StageOtherMission = PlayerPrefs.GetString(keyOtherMissionStage);
        }
        else
        {
            string strTemp = string.Empty;
            for (int i = 0; i < ConstValue.iStageCountWash; i++)
            {
                string str = (i + 1) + "*" + 0;
                if (i == ConstValue.iStageCountWash - 1)
                {
                    strTemp += str;
                }
                else
                {
                    strTemp = strTemp + str + ",";
                }
            }
            ConstValue.prefab_StageOtherMission = strTemp;
        }
    }

    /// <summary>
    /// 保存额外任务领取状态
    /// </summary>
    public void Save_OtherMission_Stage(int indexStage, int iValue)//iValue 0 表示没有完成 1表示已完成
    {
        //正确格式： "1*0,2*0,3*0,4*0,5*0,6*0,7*0,8*0,9*0,10*0,11*0,12*0,13*0,14*0,15*0,16*0,17*0,18*0,19*0,20*0,21*0,22*0,23*0,24*0";

        //量化校验
        if (indexStage < 1 || indexStage > ConstValue.iStageCountWash)
        {
            Debug.LogError("保存额外特殊任务是否完成 关卡编号传递错误..indexStage: " + indexStage);
            return;
        }
        //再次校验
        if (string.IsNullOrEmpty(ConstValue.prefab_StageOtherMission))
        {
            Debug.LogError("额外特殊任务  字符串 空错误::::: ");
            return;
        }
        // The 1-based stage's entry is replaced with "stage*value". Then only the first
        // iStageCountWash entries are joined and saved.
        string[] arrStr = ConstValue.prefab_StageOtherMission.Split(',');

        //对应的关卡段内容改为领取了
        arrStr[indexStage - 1] = indexStage + "*" + iValue;

        //拼装字符串
        string strTemp = string.Empty;
        string strCurr = string.Empty;
        for (int i = 0; i < ConstValue.iStageCountWash; i++)
        {
            if (i == ConstValue.iStageCountWash - 1)
            {
                strCurr = arrStr[i];
            }
            else
            {
                strCurr = arrStr[i] + ",";
            }
            strTemp += strCurr;
        }
        //已拼好最新的字符串
        ConstValue.prefab_StageOtherMission = strTemp;
        PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyOtherMissionStage.ToString(), ConstValue.prefab_StageOtherMission);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 获得特殊额外任务  是否领取
    /// </summary>
    public bool Get_OtherMission_Stage(int indexStage)
    {
        // Returns true only when the stage's value is exactly "1". A bad stage number or a missing
        // string is logged and returns false.
        bool isGot = false;
        //量化校验
        if (indexStage < 1 || indexStage > ConstValue.iStageCountWash)
        {
            Debug.LogError("保存额外特殊任务是否完成 关卡编号传递错误..indexStage: " + indexStage);
        }
        //再次校验
        else if (string.IsNullOrEmpty(ConstValue.prefab_StageOtherMission))
        {
            Debug.LogError("额外特殊任务  字符串 空错误::::: ");
        }
        else
        {
            string[] arrStr = ConstValue.prefab_StageOtherMission.Split(',');
            string[] arr = arrStr[indexStage - 1].Split('*');//1.1表示完成 1.0表示没有完成
            isGot = arr[1].Equals("1");
        }
        return isGot;
    }

    /// ================首次通关奖励          
    public void InitFristPassStage_JiangLi()
    {
        // Same pattern as InitOtherMission: a default "stage*0" string is built in memory, and it
        // is saved only on the first Save_FristPassStage_JiangLi.
        string keyOtherMissionStage = Enum_PlayerPrefsKey.KeyFirstPassStageJiangLi.ToString();
        if (PlayerPrefs.HasKey(keyOtherMissionStage))
        {
            ConstValue.prefab_FirstPassStage = PlayerPrefs.GetString(keyOtherMissionStage);
        }
        else
        {
            string strTemp = string.Empty;
            for (int i = 0; i < ConstValue.iStageCountWash; i++)
            {
                string str = (i + 1) + "*" + 0;
                if (i == ConstValue.iStageCountWash - 1)
                {
                    strTemp += str;
                }
                else
                {
                    strTemp = strTemp + str + ",";
                }
            }
            ConstValue.prefab_FirstPassStage = strTemp;
        }
    }
    /// <summary>
    /// 保存首次获得关卡奖励
    /// </summary>
    public void Save_FristPassStage_JiangLi(int indexStage)
    {
        //量化校验
        if (indexStage < 1 || indexStage > ConstValue.iStageCountWash)
        {
            Debug.LogError("获得关卡是否首次奖励 关卡编号传递错误..indexStage: " + indexStage);
        }
        //再次校验
        else if (string.IsNullOrEmpty(ConstValue.prefab_FirstPassStage))
        {
            Debug.LogError("首次奖励字符串 空错误::::: ");
        }
        else
        {

            // Marks the 1-based stage with 1, rejoins all entries and saves them; invalid input is
            // only logged.
            string[] arrStr = ConstValue.prefab_FirstPassStage.Split(',');

            //对应的关卡段内容改为领取了
            arrStr[indexStage - 1] = indexStage + "*" + 1;

            //拼装字符串
            string strTemp = string.Empty;
            string strCurr = string.Empty;
            for (int i = 0; i < ConstValue.iStageCountWash; i++)
            {
                if (i == ConstValue.iStageCountWash - 1)
                {
                    strCurr = arrStr[i];
                }
                else
                {
                    strCurr = arrStr[i] + ",";
                }
                strTemp += strCurr;
            }
            //已拼好最新的字符串
            ConstValue.prefab_FirstPassStage = strTemp;
            PlayerPrefs.SetString(Enum_PlayerPrefsKey.KeyFirstPassStageJiangLi.ToString(), ConstValue.prefab_FirstPassStage);
            PlayerPrefs.Save();
        }
    }
    /// <summary>
    /// 获得特殊额外任务   关卡是否首次奖励
    /// </summary>
    public int Get_FristEnterStage_JiangLi(int indexStage)
    {
        //量化校验
        if (indexStage < 1 || indexStage > ConstValue.iStageCountWash)
        {
            Debug.LogError("获得关卡是否首次奖励 关卡编号传递错误..indexStage: " + indexStage);
            return -1;
        }
        //再次校验
        else if (string.IsNullOrEmpty(ConstValue.prefab_FirstPassStage))
        {
            Debug.LogError("首次奖励字符串 空错误::::: ");
            return -1;
        }
        else
        {
            // Returns 1 when the stage's reward is marked with "1", 0 when it is not, and -1 for
            // an invalid stage number or a missing string.
            string[] arrStr = ConstValue.prefab_FirstPassStage.Split(',');
            string[] arr = arrStr[indexStage - 1].Split('*');//1.1表示完成 1.0表示没有完成

            if (arr[1].Equals("1"))
            {
                return 1;
            }
        }
        return 0;
    }

    /// ================首次通关奖励

    /// <summary>
    /// 初始化 平整的 数据信息
    /// </summary>
    private void Init_PingZheng()
    {
        // One limit per stage, taken from column 17 (0-based) of each row in List_JiangLi_Stage.
        // The list must not have more rows than iStageCountWash.
        ConstValue.iStarStage_XianZhi = new short[ConstValue.iStageCountWash];
        int soucreIndex_XHStage = 17;   //从0开始计数


        for (int i = 0; i < publicData.List_JiangLi_Stage.Count; i++)
        {
            StageStar_Node node_Source = publicData.List_JiangLi_Stage[i];
            ConstValue.iStarStage_XianZhi[i] = (short)(int.Parse(node_Source.strStageStarData[soucreIndex_XHStage]));
        }
        // Once the per-stage limits are set, the saved count is loaded into iPingZhengNum.
        Get_PingZheng_Stage();
    }

    /// <summary>
    /// 获得当前获得的平整数量
    /// </summary>
    public void Get_PingZheng_Stage()
    {
        // Loads the saved count, or 0 when none exists.
        int iNum = 0;
        string key = Enum_PlayerPrefsKey.KeyPingZhengStage.ToString();
        if (PlayerPrefs.HasKey(key))
        {
            iNum = PlayerPrefs.GetInt(key);
        }
        ConstValue.iPingZhengNum = iNum;
    }
    /// <summary>
    /// 保存到本地文件中
    /// </summary>
    public void Save_PingZheng_Stage(int num)
    {
        // Adds to the in-memory count and saves the result.
        ConstValue.iPingZhengNum += num;

        string key = Enum_PlayerPrefsKey.KeyPingZhengStage.ToString();
        PlayerPrefs.SetInt(key, ConstValue.iPingZhengNum);
        PlayerPrefs.Save();
    }
    /// <summary>
    /// 消耗/增加平整值,并保存到本地文件
    /// </summary>
    /// <param name="iValue"></param>
    public void Change_PingZheng_Save(int iValue)
    {
        // Unlike Save_PingZheng_Stage, it first reloads the saved count, so unsaved in-memory
        // changes are dropped. For example, with 10 saved and 15 in memory, +5 saves 15.
        Get_PingZheng_Stage();
        ConstValue.iPingZhengNum += iValue;
        PlayerPrefs.SetInt(Enum_PlayerPrefsKey.KeyPingZhengStage.ToString(), ConstValue.iPingZhengNum);
        PlayerPrefs.Save();
    }

    public void ShowTeach_SpanPanel(Enum_TeachGroup eGroup)
    {
        StartCoroutine(ShowTeach_NextPanel(eGroup));
    }
    /// <summary>
    /// Prepares the tutorial, waits two frames, then shows the requested group, so the preparation
    /// takes effect before the group appears.
    /// </summary>
    private IEnumerator ShowTeach_NextPanel(Enum_TeachGroup eGroup)
    {
        TeachBLL.Teach_PreShow();
        yield return 1;
        yield return 1;
        TeachBLL.ShowTeach(eGroup);
    }
    /// <summary>
    /// A form counts as unlocked when its "Unlock_" key exists, as written by UnlockTheRole.
    /// </summary>
    public static bool IsHaveChongKe(RoleData.NSNS_FormType eForm)
    {
        string key = "Unlock_";
        string keyRole = key + eForm.ToString();
        if (PlayerPrefs.HasKey(keyRole))
        {
            return true;
        }

        return false;
    }
    /// <summary>
    /// True when any form other than Laodaye has its unlock key; Laodaye alone gives false.
    /// </summary>
    public static bool IsHaveChongKe()
    {
        int iLength = (int)RoleData.NSNS_FormType.EnumLength;
        bool isHasChongke = false;
        for (int i = 0; i < iLength; i++)
        {
            RoleData.NSNS_FormType eRoleType = (RoleData.NSNS_FormType)i;
            if (eRoleType == RoleData.NSNS_FormType.Laodaye)
                continue;    //老大爷
            isHasChongke = IsHaveChongKe(eRoleType);
            if (isHasChongke)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 获得  宠克等级数据
    /// </summary>
    /// <returns></returns>
    public static int GetChongkeLevel()
    {
        // 0 when no form is chosen. An unlocked form returns its stored level.
        if (formType_NSNS == RoleData.NSNS_FormType.EnumLength)
            return 0;
        string key = "Unlock_" + formType_NSNS.ToString();
        bool isActive = PlayerPrefs.HasKey(key);
        if (isActive)
        {
            return NSNS_formData[(int)formType_NSNS].level;
        }
        else
        {
            // For a form that is not unlocked, the activity reward is queried with a default max
            // level of 3. The returned level counts only when the buy count comes back above 0;
            // otherwise the result is 0.
            int iBuyNum = 0;
            int iMaxlevel = 3;
            Active_Data_Static.ins.GetActive_JiangLi_FormType(formType_NSNS, ref iMaxlevel, ref iBuyNum);
            if (iBuyNum > 0)
            {
                return iMaxlevel;
            }
        }
        return 0;
    }

    /// <summary>
    /// 宠克一键满级
    /// </summary>
    public void ChongkeOneKeyFull()
    {
        // Does nothing but log when the current form is already at its maximum level; otherwise it
        // starts the payment with the success callback.
        int iForm = (int)formType_NSNS;
        if (NSNS_formData[iForm].level == NSNS_formData[iForm].levelMax)
        {
            Debug.LogError("严重错误");
            return;
        }

        PayALL.Pay_New(SomeCode.Enum_PayCodeType.冲客满级, ChongkeOneKeyFull_Success);
    }

    /// <summary>
    /// 宠克满级购买回调
    /// </summary>
    void ChongkeOneKeyFull_Success(List<object> nothing, Enum_PayResult result)
    {
        //购买成功
        if (result == Enum_PayResult.Success)
        {
            //首页选角色界面不需要额外刷新，因为满级了，是看不到具体等级的

            int iForm = (int)formType_NSNS;
            // The level is read before it is raised, so the event can show the values from before
            // and after the purchase.
            int lvBef = GetChongkeLevel();      //购买前宠克等级
            NSNS_formData[iForm].level = NSNS_formData[iForm].levelMax;   //宠克等级：满级
            NSNS_formData[iForm].Save();
            {
                if (OnOneKeyFull_ChongKe != null)
                {
                    int lvCur = NSNS_formData[iForm].levelMax;


                    // Cooldown at a level is base - (level - 1) * reduction. For example, base 10,
                    // reduction 0.5, before level 2 and after level 5 give "9.5" and "8".
                    float s = float.Parse(publicData.GetRoleAttr(formType_NSNS, PublicData.Enum_RoleAttrIndex.CD_Time));
                    float r = float.Parse(publicData.GetRoleAttr(formType_NSNS, PublicData.Enum_RoleAttrIndex.CD_Reduce));
                    string left_1 = (s - (lvBef - 1) * r).ToString();
                    string right_1 = (s - (lvCur - 1) * r).ToString();


                    // Speed-up time grows the other way: base + (level - 1) * step, for both the
                    // old and the new level.
                    float s1 = float.Parse(publicData.GetRoleAttr(formType_NSNS, PublicData.Enum_RoleAttrIndex.SpeedUp_Time));
                    float r1 = float.Parse(publicData.GetRoleAttr(formType_NSNS, PublicData.Enum_RoleAttrIndex.SpeedUp_LevelUp));
                    string left_2 = (s1 + (lvBef - 1) * r1).ToString();
                    string right_2 = (s1 + (lvCur - 1) * r1).ToString();
                    OnOneKeyFull_ChongKe(lvCur, left_1, right_1, left_2, right_2);
                }
            }
        }
        else
        {
            Debug.Log("---------------- 一键满级失败");
        }
    }

    /// <summary>
    /// 重置宠客状态，用于后续判断游戏版本
    /// </summary>
    public static void ResetFormType()
    {
        // Picks the first form in enum order whose "Unlock_" key exists, or EnumLength when none
        // is unlocked.
        string key = "Unlock_";
        formType_NSNS = RoleData.NSNS_FormType.EnumLength;
        //进入游戏时获得宠客信息与id
        for (int i = 0; i < ((int)RoleData.NSNS_FormType.EnumLength); i++)
        {
            string formKey = key + ((RoleData.NSNS_FormType)i).ToString();
            if (PlayerPrefs.HasKey(formKey))
            {
                formType_NSNS = (RoleData.NSNS_FormType)i;
                break;
            }
        }
    }


    /// <summary>
    /// Gets the new level plus the before and after strings for cooldown (left_1, right_1) and
    /// speed-up time (left_2, right_2).
    /// </summary>
    public delegate void OneKeyFull_ChongKe(int level, string left_1, string right_1, string left_2, string right_2);
    /// <summary>
    /// Raised only after a successful one-key purchase, and only when a handler is attached.
    /// </summary>
    public OneKeyFull_ChongKe OnOneKeyFull_ChongKe;
}
