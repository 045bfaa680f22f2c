/*
 * Runs one room-escape scene. It turns between room panels and fades zoom panels and short
 * frame-by-frame movies in and out with DOTween. It checks the dial and tap-sequence puzzles and
 * saves progress as 0/1 ints in PlayerPrefs, which Start and saveLoad read back to rebuild the
 * rooms. Input is gated by isMove: turnL, turnR, fadeInModule and fadeOutPanel clear it before
 * tweening, and the callbacks setAfterMove, setFadeInConf and setFadeOutConf set it again, so taps
 * during a transition are dropped. nowZoomState with fadeInObj01 to fadeInObj04 records the panel
 * open at each depth, item use moves through numeric fade codes that setFadeInConf turns into
 * depth changes or Invoke calls, and static isNowAdfuri flags keep the ad panels in step with
 * navigation.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class GameManager : MonoBehaviour {
    private bool isSound = true;

    /// <summary>
    /// Rooms form a ring that turnL and turnR walk through by roomNum, wrapping at both ends. Index
    /// 1, 2 and 3 are also switched off when the floor 04, 06 and 05 panels open over them and
    /// switched on again by zoomDown. Index 1 and 3 have their sprites swapped as the door lever,
    /// cookie and match steps are done.
    /// </summary>
    public GameObject[] roomObjects;
    public GameObject panelObj00;
    public GameObject panelObj01;
    public GameObject panelObj02;
    public GameObject panelObj3;
    public GameObject ItemManager;
    public HintManager hintManager;
    public GameObject Text;
    public GameObject fadeCanvas;
    public GameObject GameCanvas;

    /// <summary>
    /// Static and looked up by name in Start; every native-movie call below goes through it. Hiding
    /// is paired with loadMovieNativeAdView throughout, so the next ad starts loading as soon as
    /// one is taken off screen.
    /// </summary>
    static AdfurikunMovieNativeAdViewUtility adMovieNativeUtil;

    /// <summary>
    /// Source and destination room for the turn in progress. The tween callbacks read them after
    /// turnL or turnR has returned, so a second turn must not start before setAfterMove has run;
    /// isMove enforces that.
    /// </summary>
    private GameObject nowRoomObj;
    private GameObject nextRoomObj;
    private GameObject fadeInObj;
    /// <summary>
    /// Panels open at zoom depth 1 to 4. setFadeInConf stores the newly shown panel here and
    /// zoomDown fades the one matching nowZoomState, so these must stay in step with nowZoomState.
    /// The floor 04 to 06 panels are also parked in fadeInObj01 while nowZoomState stays NORMAL.
    /// </summary>
    private GameObject fadeInObj01;
    private GameObject fadeInObj02;
    private GameObject fadeInObj03;
    private GameObject fadeInObj04;
    private GameObject tmpFadeInObj00;
    private GameObject tmpFadeInObj01;

    private ItemManager itemManager;
    
    public GameObject turnLBtn;
    public GameObject turnRBtn;
    public GameObject zoomDBtn;

    //Romm
    public GameObject[] floor00Zoom00;
    /// <summary>
    /// Zoom panels are grouped by room number and by a stage suffix. For one spot, the handlers
    /// pick the Zoom00, 01, 02 or 03 array according to saved progress flags and then index into it
    /// by the spot's slot, so the inspector order must match the indices used in the Btn_ handlers.
    /// </summary>
    public GameObject[] floor00Zoom01;
    public GameObject[] floor00Zoom02;

    public GameObject[] floor01Zoom00;
    public GameObject[] floor01Zoom01;
    public GameObject[] floor01Zoom02;
    public GameObject[] floor01Zoom03;

    public GameObject[] floor02Zoom00;
    public GameObject[] floor02Zoom01;
    public GameObject[] floor02Zoom02;
    public GameObject[] floor02Zoom03;

    public GameObject[] floor03Zoom00;
    public GameObject[] floor03Zoom01;
    public GameObject[] floor03Zoom02;

    public GameObject[] floor04Zoom00;
    public GameObject[] floor04Zoom01;
    public GameObject[] floor04Zoom02;
    public GameObject[] floor04Zoom03;

    public GameObject[] floor05Zoom00;
    public GameObject[] floor05Zoom01;
    public GameObject[] floor05Zoom02;
    public GameObject[] floor05Zoom03;
    public GameObject[] floor05Zoom04;
    public GameObject[] floor05Zoom05;
    public GameObject[] floor05Zoom06;
    public GameObject[] floor05Zoom07;
    public GameObject[] floor05Zoom08;

    public GameObject[] floor06Zoom00;
    public GameObject[] floor06Zoom01;
    public GameObject[] floor06Zoom02;

    /// <summary>
    /// Whole-room panels entered from a door zoom with fade codes 6, 7 and 8, and left through
    /// zoomDown's NORMAL case with codes 6, 8 and 9.
    /// </summary>
    public GameObject FloorPanel04;
    public GameObject FloorPanel05;
    public GameObject FloorPanel06;

    public GameObject MenuCanvas;
    /// <summary>
    /// Set by menuOpen for each ad it hid, so menuClose can show the same ads again and then clear
    /// the marks.
    /// </summary>
    bool menuAdfuri0, menuAdfuri1, menuAdfuri2;
    /// <summary>
    /// Static, so the value outlives this component. The first setAdFuriPanel call for a slot
    /// clears its flag, creates the ad with addTest and keeps its index. Later calls reuse that
    /// index with showCustomSizeAd.
    /// </summary>
    public static bool isFirstAdfuri = true;
    public static bool isFirstAdfuri01 = true;
    public static bool isFirstAdfuri02 = true;
    public static bool isFirstAdfuri3 = true;
    /// <summary>
    /// Whether the ad for slot 0 to 3 is on screen. Navigation code reads these to decide what to
    /// hide; setting one does not show or hide anything by itself.
    /// </summary>
    public static bool isNowAdfuri00,isNowAdfuri01,isNowAdfuri02,isNowAdfuri3;
    /// <summary>
    /// Next ad index to hand out. Slots take indices in the order they are first created, not by
    /// slot number. On the Japanese-language path, opening the menu first gives ad3 = 0, and
    /// arriving in Room03 afterwards gives ad0 = 1.
    /// </summary>
    public static int intAdCt;
    /// <summary>
    /// Indices passed to AdfurikunUtility to show and hide. They hold 0 until the slot's first
    /// setAdFuriPanel call assigns them.
    /// </summary>
    public static int ad0,ad1,ad2,ad3;


    /// <summary>
    /// Index into roomObjects of the room in view. It starts at 0 and is changed by turnL and
    /// turnR; getZoom0Panel and getZoom1Panel read it to pick a room's zoom arrays.
    /// </summary>
    private int roomNum;
    /// <summary>
    /// Zoom depth. Fade code N enters depth N in setFadeInConf and, in setFadeOutConf, leaves it
    /// back to depth N − 1, for N from 1 to 5.
    /// </summary>
    public enum zoomState
    {
        NORMAL = 0,
        ZOOM1 = 1,
        ZOOM2 = 2,
        ZOOM3 = 3,
        ZOOM4 = 4,
        ZOOM5 = 5
    }

    /// <summary>
    /// True while a zoom panel is open; visibleBtn then shows the back button instead of the turn
    /// buttons.
    /// </summary>
    private bool isZoomUp;
    private bool isMove;//Zoom動きすぎ防止
    /// <summary>
    /// While true, turnL and turnR keep roomNum unchanged and getZoom0Panel/getZoom1Panel return
    /// null. The GoKitchen, GoBathRoom and GoGarden handlers set it, and setFadeOutConf codes 6, 8
    /// and 9 clear it.
    /// </summary>
    private bool isNextStage;//次のステージに進むための判定
    private bool isFloor04;//1Fから4Fに進むための判定
    private bool isFloor05;//1Fから5Fに進むための判定
    private bool isFloor06;//1Fから6Fに進むための判定

    //R00Materials
    public GameObject Movie_Panel;
    //UnderGround
    //BathTub
    public GameObject Movie_BathTab00;
    /// <summary>
    /// Movie_Panel is switched on as a backdrop before the first frame of a sequence and off in its
    /// last step. The numbered Movie_ objects are frames faded in one after another by fadeInModule
    /// with the movie codes from 12 upward, then switched off with SetActive(false) when the
    /// sequence ends.
    /// </summary>
    public GameObject Movie_BathTab01;

    //Door
    public GameObject Movie_Door00;
    public GameObject Movie_Door01;
    //Flowerpot
    public GameObject Movie_FlowerPot00;
    public GameObject Movie_FlowerPot01;
    //FlowerPotCoin
    public GameObject Movie_FlowerPotCoin00;
    public GameObject Movie_FlowerPotCoin01;
    //Kettle
    public GameObject Movie_Kettle00;
    public GameObject Movie_Kettle01;
    //Diffuser03 -> Item_Material_00
    public GameObject Movie_Material00;
    public GameObject Movie_Material01;
    //Pig
    public GameObject Movie_Pig00;
    public GameObject Movie_Pig01;
    public GameObject Movie_Pig02;
    //Diffuser02->Seetd?
    public GameObject Movie_Plate00;
    public GameObject Movie_Plate01;
    //Sofa
    public GameObject Movie_Sofa00;
    public GameObject Movie_Sofa01;
    //Spray
    public GameObject Movie_Splay00;
    public GameObject Movie_Splay01;

    //Tea
    public GameObject Movie_TeaCup00;
    public GameObject Movie_TeaCup01;

    //01 --> 説明書
    public GameObject Btn_Get_ExtraItem_00;
    //02 --> 絵えんぴつ
    public GameObject Btn_Get_ExtraItem_01;
    //03 --> 絵えんぴつ２
    public GameObject Btn_Get_ExtraItem_02;
    //04 --> はさみ
    public GameObject Btn_Get_ExtraItem_03;
    //05 --> かなずち
    public GameObject Btn_Get_ExtraItem_04;

    /// <summary>
    /// Each pick-up has a button and an image. Both are hidden when the item is taken, and again by
    /// saveLoad at start when its Item_ flag is saved, so a taken item does not reappear after a
    /// restart.
    /// </summary>
    public GameObject Image_Get_Coin_00;
    public GameObject Image_Get_Cookie_00;
    public GameObject Image_Get_CutMaterial_00;
    public GameObject Image_Get_DoorLever_00;
    public GameObject Image_Get_ExtraItem_00;
    public GameObject Image_Get_ExtraItem_01;
    public GameObject Image_Get_ExtraItem_02;
    public GameObject Image_Get_ExtraItem_03;
    public GameObject Image_Get_ExtraItem_04;

    public GameObject Image_Get_Hammer_00;
    public GameObject Image_Get_Handle_00;
    public GameObject Image_Get_LastKey_00;
    public GameObject Image_Get_Lemon_00;
    public GameObject Image_Get_Match_00;
    public GameObject Image_Get_Material_00;
    public GameObject Image_Get_Plate_00;
    public GameObject Image_Get_Seed_00;
    public GameObject Image_Get_SmallKey_00;
    public GameObject Image_Get_Soap_00;
    public GameObject Image_Get_Spray_00;
    public GameObject Image_Get_TeaPot_00;

    /// <summary>
    /// Shown when an item is placed, during the delay before the Invoke that replaces the zoom
    /// panel with its next stage.
    /// </summary>
    public GameObject Set_CutMaterial_00;
    public GameObject Set_DoorLever_00;
    public GameObject Set_GardenKey_00;
    public GameObject Set_SmallKey_00;

    //DetailObjects
    public GameObject Btn_Get_Spray_00;
    /// <summary>
    /// Digit images for the desk lock; countDeskNum swaps their sprites as the dials step.
    /// </summary>
    public GameObject[] Image_Desk;
    public Sprite[] Sp_Desk_Num;
    /// <summary>
    /// Current dial values, 0 to 3 each, compared with intDeskAnsCt after every press. They are not
    /// saved, so a reloaded scene starts the dials at 0, while a solved desk is recognised by the
    /// checkDesk flag instead.
    /// </summary>
    int[] intDeskCt = new int[4];
    int[] intDeskAnsCt = { 1, 0, 3, 2 };

    public GameObject Btn_Get_DoorLever_00;
    public Sprite sp_Room01_01;

    public GameObject Btn_Get_Match_00;
    public Sprite sp_Room03_01;

    public GameObject Btn_Get_Seed_00;

    public GameObject[] imgNumObjBDoor;
    private bool isBtnBDoor = true;
    //n,r,l,l,r,n,n,r
    int[] intBDoorAarray = { 0, 2, 1, 2, 1, 0, 0, 1 };
    /// <summary>
    /// How many taps of the eight-tap bathroom door sequence have been entered; also the index of
    /// the lamp image lit for the next tap.
    /// </summary>
    private int btnBDoorCount = 0;
    /// <summary>
    /// Falls to false at the first wrong tap and stays false until resetBDoor runs. A wrong
    /// sequence is therefore still counted out to its full length before it is rejected, which
    /// hides which tap was wrong.
    /// </summary>
    private bool isBDoorPatarn = true;

    public GameObject Btn_Get_Hammer_00;


    public GameObject[] Image_Sofa;
    public Sprite[] Sp_Sofa_Num;
    /// <summary>
    /// Sofa picture dials, 0 to 6 each, checked against intSofaAnsCt after every press.
    /// </summary>
    int[] intSofaCt = new int[3];
    int[] intSofaAnsCt = { 1, 4, 5 };


    public GameObject Btn_Get_Handle_00;
    public GameObject Btn_Get_Plate_00;
    public Sprite sp_Room05_01;


    public GameObject[] imgNumObjHandle;


    /// <summary>
    /// Lamp images for the bath tap sequence, one per tap; Btn_R05_BathTabBtn00 lights the one at
    /// btnBathTabCount before checking the tap.
    /// </summary>
    public GameObject[] Image_BathCt;
    private bool isBtnBathTab = true;
    //r,l,n,r,n,r,n,n,r
    int[] intBathTabAarray = { 1, 1, 0, 1, 0, 1, 0, 0, 1 };
    /// <summary>
    /// Position in the nine-tap bath sequence. It works like btnBDoorCount, with isBathTabPatarn as
    /// the mistake mark and isBtnBathTab as the input lock.
    /// </summary>
    private int btnBathTabCount = 0;
    private bool isBathTabPatarn = true;

    public GameObject Btn_Get_SmallKey_00;

    public GameObject[] Image_Refrige;
    public Sprite[] Sp_Refrige_Num;
    /// <summary>
    /// Fridge dials, 0 to 9 each, four in all.
    /// </summary>
    int[] intRefrigeCt = new int[4];
    int[] intRefrigeAnsCt = { 6, 4, 3, 4 };

    public GameObject Btn_Get_Material_00;
    public GameObject Btn_Get_Lemon_00;
    public GameObject Btn_Get_CutMaterial_00;

    public GameObject[] Image_Knob;
    /// <summary>
    /// Oven knob steps, 0 to 7 each. One step turns the knob image by 45 degrees, so eight steps
    /// make a full turn and the count wraps with it.
    /// </summary>
    int[] intKnobCt = new int[4];
    int[] intKnobAnsCt = { 2, 4, 3, 6 };

    public GameObject Btn_Get_Cookie_00;
    public Sprite sp_Room01_02;

    public GameObject[] Image_GDoor;
    public Sprite[] Sp_GDoor_Num;
    /// <summary>
    /// Garden door dials, 0 to 6 each, seven in all.
    /// </summary>
    int[] intGDoorCt = new int[7];
    int[] intGDoorAnsCt = { 1, 0, 3, 5, 2, 6, 4 };

    public GameObject[] Image_Box;
    public Sprite[] Sp_Box_Num;
    /// <summary>
    /// Box switches, twelve slots of 0 to 2 each.
    /// </summary>
    int[] intBoxCt = new int[12];
    int[] intBoxAnsCt = { 1, 1, 0, 2, 1, 1, 2, 0, 1, 1, 0, 2 };

    public GameObject Btn_Get_Soap_00;
    
    
    public GameObject[] SoapArray;
    /// <summary>
    /// World y of the soap lifted by the first tap. It is used to lower that soap again, or to
    /// place the other soap of a swap at the resting height.
    /// </summary>
    private float backPos;
    
    public enum SoapState
    {
        NORMAL = 0,
        UP = 1

    }
    /// <summary>
    /// NORMAL waits for the first tap of a swap. UP means one soap is lifted, and the next tap
    /// lowers it or swaps it.
    /// </summary>
    private SoapState nowSoapState;

    /// <summary>
    /// Which soap sits under each button slot. Swaps in Btn_R00_Soap rewrite it, and the puzzle is
    /// solved when it equals btnSoapAnsPatarn. It is not saved, so the order resets when the scene
    /// loads.
    /// </summary>
    int[] btnSoapPatarn = { 0, 1, 2, 3, 4 };
    int[] btnSoapAnsPatarn = { 4, 2, 1, 0, 3 };


    public GameObject upTarPosObj00;


    /// <summary>
    /// 99 marks that no soap is lifted; both fields return to 99 after the second tap of a swap.
    /// </summary>
    private int selectSoapNum = 99;
    private int beforeBtnNum = 99;


    public GameObject Btn_Get_TeaPot_00;
    public GameObject Btn_Get_TeaPot_01;

    public GameObject Btn_Get_Coin_00;

    public GameObject[] Image_Machine;
    public Sprite[] Sp_Machine_Num;
    /// <summary>
    /// Machine dials, 0 to 9 each, four in all.
    /// </summary>
    int[] intMachineCt = new int[4];
    int[] intMachineAnsCt = { 9, 4, 5, 8 };

    public GameObject Btn_Get_LastKey_00;

    public Sprite Sp_Windowl00_00;
    public Sprite Sp_Windowl00_01;

    

    /// <summary>
    /// Step of intNewsAarray at which the newspaper sequence starts; Btn_R05_Window00_00 sets it to
    /// 0 before each run.
    /// </summary>
    private int newsCt;
    /// <summary>
    /// Keeps the newspaper fade chain running. setComplate clears it, and fadeNews and nextNews
    /// stop at the next step they see it false.
    /// </summary>
    private bool isNews;
    public GameObject[] Image_News;
    /// <summary>
    /// Order in which Image_News entries are faded in. Its values index Image_News, so that array
    /// needs at least the largest value plus one entries, nine here.
    /// </summary>
    int[] intNewsAarray = { 0, 1, 2, 3, 4, 5, 6,7,8};
    


	// Use this for initialization
	void Start () {
        isMove = false;//Zoom動きすぎ防止
       
        Resources.UnloadUnusedAssets();
        // Navigation buttons stay hidden and isMove stays false until startConf runs two seconds
        // later, so no tap acts while saved state is restored and ads are requested.
        inVisibleBtn();

        //24FPS設定
        QualitySettings.vSyncCount = 0;
        // With vSyncCount at 0, Unity follows targetFrameRate; with vsync on, the target frame
        // rate would be ignored.
        Application.targetFrameRate = 24;

        

        fadeCanvas.SetActive(true);

        // Banner and interstitial requests go through the AdMobManager singleton as soon as the
        // scene starts.
        AdMobManager.Instance.RequestBanner();
        AdMobManager.Instance.RequestInterStitial();
     

        // The utility is found by its exact object name, so that object must exist in the scene
        // when this Start runs. The first native ad is loaded at once so it can be shown later
        // without a wait.
        adMovieNativeUtil = GameObject.Find("AdfurikunMovieNativeAdViewUtility").GetComponent<AdfurikunMovieNativeAdViewUtility>() ;
         adMovieNativeUtil.loadMovieNativeAdView();

        // Scene starts unzoomed; nowZoomState is declared further down with the other zoom fields.
        nowZoomState = zoomState.NORMAL;


        

        //最初から遊ぶ判断
        if (PlayerPrefs.GetInt("saveDestroy")==1)
        {
            PlayerPrefs.SetInt("start",1);
        }

        //ヒントを取得
        hintManager.setHintCt(PlayerPrefs.GetInt("HintCt", 0));

        //ItemManagerを取得
        itemManager = ItemManager.GetComponent<ItemManager>();

        //ついーとのテキスト宣言
        PlayerPrefs.SetString("TwitterText", "【脱出ゲーム Herb Garden】 Android版 https://herb-garden.example/android iOS版 https://herb-garden.example/ios #脱出ゲーム #escape #脱出");
        PlayerPrefs.SetString("iOS_Review", "https://itunes.apple.com/jp/app/itunes-u/idAPP_ID_PLACEHOLDER?action=write-review");
        PlayerPrefs.SetString("Android_Review", "market://details?id=com.bravarex.Herb");

        //ボーナスステージ情報取得
        if (PlayerPrefs.GetInt("BonusGame") == 1)
        {
           // In bonus mode the extra items are set up first. Then every story flag below is forced
           // to 1, so the rooms load in their finished state. Each setBoolCheck call also saves
           // PlayerPrefs again.
           setBonusStageLoad();
           
            //Extra
           delItem("Item_LastKey_00");
            // Flags named Item_ make saveLoad hide their pick-up buttons, while the others make
            // the Btn_ handlers open the solved variant of each spot.
            setBoolCheck("checkDesk", true);
            setBoolCheck("setMatch", true);
            setBoolCheck("setSeetd", true);
            setBoolCheck("setSpray00", true);
            setBoolCheck("setButton00", true);
            setBoolCheck("checkBDoorBtn", true);
            setBoolCheck("setHammer00", true);
            setBoolCheck("checkSofa", true);
            setBoolCheck("isHammerPlate", true);
            setBoolCheck("setHandle00", true);
            setBoolCheck("checkBathTab", true);
            setBoolCheck("setSmallKey00", true);
            setBoolCheck("checkRefrige", true);
            setBoolCheck("setMaterial00", true);
            setBoolCheck("setCutter00", true);
            setBoolCheck("setCutMaterial00", true);
            setBoolCheck("isOkKnob", true);
            setBoolCheck("setCookie00", true);
            setBoolCheck("setGardenKey00", true);
            setBoolCheck("checkGDoor", true);
            setBoolCheck("checkBox", true);
            setBoolCheck("setSoap00", true);
            setBoolCheck("isSoapOK", true);
            setBoolCheck("setTeaPot00", true);
            setBoolCheck("setTeaPot01", true);
            setBoolCheck("setLemon00", true);
            setBoolCheck("setCoin00", true);
            setBoolCheck("checkMachine", true);
            setBoolCheck("setDoorLever", true);
            setBoolCheck("Item_Button_00", true);
            setBoolCheck("Item_Coin_00", true);
            setBoolCheck("Item_Cookie_00", true);
            setBoolCheck("Item_CutMaterial_00", true);
            setBoolCheck("Item_Cutter_00", true);
            setBoolCheck("Item_DoorLever_00", true);
            setBoolCheck("Item_GardenKey_00", true);
            setBoolCheck("Item_Hammer_00", true);
            setBoolCheck("Item_Handle_00", true);
            setBoolCheck("Item_LastKey_00", true);
            setBoolCheck("Item_Lemon_00", true);
            setBoolCheck("Item_Match_00", true);
            setBoolCheck("Item_Material_00", true);
            setBoolCheck("Item_Plate_00", true);
            setBoolCheck("Item_Seed_00", true);
            setBoolCheck("Item_SmallKey_00", true);
            setBoolCheck("Item_Soap_00", true);
            setBoolCheck("Item_Spray_00", true);
            setBoolCheck("Item_Spray_01", true);
            setBoolCheck("Item_Spray_02", true);
            setBoolCheck("Item_TeaPot_00", true);
            setBoolCheck("Item_TeaPot_01", true);
        }

        //保存した結果に基づいて、表示物の表示消去
        saveLoad();

        // saveLoad runs after the bonus flags so they take effect. startConf then shows the
        // buttons and enables input after 2 s.
        Invoke("startConf", 2f);

    }

    //移動可能ーボタン情報はっく
    void startConf()
    {
        // visibleBtn picks back or turn buttons from isZoomUp and the floor flags; setting isMove
        // lets the first tap through.
        visibleBtn();
        isMove = true;
    }


    //データ保存からの表示物
    void saveLoad()
    {
        //Room0
        //スプレー
        if (getBoolCheck("Item_Spray_00"))
        {
            // A pick-up is hidden by its Item_ flag even after the item is used, because delItem
            // removes it from the item list without clearing the saved flag.
            Btn_Get_Spray_00.SetActive(false);
            Image_Get_Spray_00.SetActive(false);
        }
        //ドアノブ
        if (getBoolCheck("Item_DoorLever_00"))
        {
            Btn_Get_DoorLever_00.SetActive(false);
            Image_Get_DoorLever_00.SetActive(false);
        }
        //マッチ
        if (getBoolCheck("Item_Match_00"))
        {
            Btn_Get_Match_00.SetActive(false);
            Image_Get_Match_00.SetActive(false);
        }
        //たね
        if (getBoolCheck("Item_Seed_00"))
        {
            Btn_Get_Seed_00.SetActive(false);
            Image_Get_Seed_00.SetActive(false);
        }
        //かなずち
        if (getBoolCheck("Item_Hammer_00"))
        {
            Btn_Get_Hammer_00.SetActive(false);
            Image_Get_Hammer_00.SetActive(false);
        }
        //ハンドル
        if (getBoolCheck("Item_Handle_00"))
        {
            Btn_Get_Handle_00.SetActive(false);
            Image_Get_Handle_00.SetActive(false);
        }
        //平皿
        if (getBoolCheck("Item_Plate_00"))
        {
            Btn_Get_Plate_00.SetActive(false);
            Image_Get_Plate_00.SetActive(false);
        }
        //小さいかぎ
        if (getBoolCheck("Item_SmallKey_00"))
        {
            Btn_Get_SmallKey_00.SetActive(false);
            Image_Get_SmallKey_00.SetActive(false);
        }

        //レモン
        if (getBoolCheck("Item_Lemon_00"))
        {
            Btn_Get_Lemon_00.SetActive(false);
            Image_Get_Lemon_00.SetActive(false);
        }
        //お菓子の材料
        if (getBoolCheck("Item_Material_00"))
        {
            Btn_Get_Material_00.SetActive(false);
            Image_Get_Material_00.SetActive(false);
        }
        //きりわり材料
        if (getBoolCheck("Item_Cookie_00"))
        {
            Btn_Get_Cookie_00.SetActive(false);
            Image_Get_Cookie_00.SetActive(false);
        }
        //石けん
        if (getBoolCheck("Item_Soap_00"))
        {
            Btn_Get_Soap_00.SetActive(false);
            Image_Get_Soap_00.SetActive(false);
        }
        //紅茶
        if (getBoolCheck("Item_TeaPot_00"))
        {
            Btn_Get_TeaPot_00.SetActive(false);
            Image_Get_TeaPot_00.SetActive(false);
        }
        //硬貨
        if (getBoolCheck("Item_Coin_00"))
        {
            Btn_Get_Coin_00.SetActive(false);
            Image_Get_Coin_00.SetActive(false);
        }
        //さいごのかぎ
        if (getBoolCheck("Item_LastKey_00"))
        {
            Btn_Get_LastKey_00.SetActive(false);
            Image_Get_LastKey_00.SetActive(false);
        }
        //切った材料
        if (getBoolCheck("Item_CutMaterial_00"))
        {
            Btn_Get_CutMaterial_00.SetActive(false);
            Image_Get_CutMaterial_00.SetActive(false);

        }

        //紅茶置かれている
        if (getBoolCheck("setTeaPot00"))
        {
            // The teapot spot at the kettle stays hidden once the teapot has been used there.
            Btn_Get_TeaPot_01.SetActive(false);
        }


        if(getBoolCheck("setDoorLever"))
        {
            // The door-lever sprite is applied first and the cookie sprite after it, so when both
            // flags are saved Room01 ends up with sp_Room01_02.
            roomObjects[1].GetComponent<Image>().sprite = sp_Room01_01;
        }
        
        if (getBoolCheck("setCookie00"))
        {
            roomObjects[1].GetComponent<Image>().sprite = sp_Room01_02;
        }

        if (getBoolCheck("setMatch"))
        {
            // The candle room keeps the lit sprite once the match has been used.
            roomObjects[3].GetComponent<Image>().sprite = sp_Room03_01;
        }
        

        if (getBoolCheck("checkBathTab"))
        {
            // The bath room keeps its filled-tub sprite once the tap puzzle has been solved.
            FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;
        }

    }

    //エクストラステージの場合の動き
    private void setBonusStageLoad()
    {
        // Called from Start in bonus mode, before the story flags are forced; the last key is
        // taken out of the item list here.
        delItem("Item_LastKey_00");
        // Buttons and images are switched on, then the ones whose Item_ExtraItem flag is already
        // saved are hidden again, so collected extras stay gone after a restart.
        Btn_Get_ExtraItem_00.SetActive(true);
        Btn_Get_ExtraItem_01.SetActive(true);
        Btn_Get_ExtraItem_02.SetActive(true);
        Btn_Get_ExtraItem_03.SetActive(true);
        Btn_Get_ExtraItem_04.SetActive(true);

        Image_Get_ExtraItem_00.SetActive(true);
        Image_Get_ExtraItem_01.SetActive(true);
        Image_Get_ExtraItem_02.SetActive(true);
        Image_Get_ExtraItem_03.SetActive(true);
        Image_Get_ExtraItem_04.SetActive(true);


        //情報表示
        if (getBoolCheck("Item_ExtraItem_00"))
        {
            Image_Get_ExtraItem_00.SetActive(false);
            Btn_Get_ExtraItem_00.SetActive(false);
        }
        if (getBoolCheck("Item_ExtraItem_01"))
        {
            Image_Get_ExtraItem_01.SetActive(false);
            Btn_Get_ExtraItem_01.SetActive(false);
        }
        if (getBoolCheck("Item_ExtraItem_02"))
        {
            Image_Get_ExtraItem_02.SetActive(false);
            Btn_Get_ExtraItem_02.SetActive(false);
        }
        if (getBoolCheck("Item_ExtraItem_03"))
        {
            Image_Get_ExtraItem_03.SetActive(false);
            Btn_Get_ExtraItem_03.SetActive(false);
        }
        if (getBoolCheck("Item_ExtraItem_04"))
        {
            Image_Get_ExtraItem_04.SetActive(false);
            Btn_Get_ExtraItem_04.SetActive(false);
        }
    }


    //ボタン非表示
    void inVisibleBtn()
    {
        turnLBtn.SetActive(false);
        turnRBtn.SetActive(false);
        zoomDBtn.SetActive(false);
    }

    //ボタン表示
    void visibleBtn()
    {
        // Runs at start and after most panel changes. Releasing unused assets here keeps memory
        // down once panels have been swapped.
        Resources.UnloadUnusedAssets();
        // Zoomed in: the back button replaces the turn buttons.
        if (isZoomUp)
        {
            turnLBtn.SetActive(false);
            turnRBtn.SetActive(false);
            zoomDBtn.SetActive(true);
        }
        else
        {
            turnLBtn.SetActive(true);
            turnRBtn.SetActive(true);
            zoomDBtn.SetActive(false);
            // Floor 04 to 06 panels are opened at NORMAL depth but are left through zoomDown, so
            // they also show the back button instead of the turn buttons.
            if (isFloor04)
            {
                turnLBtn.SetActive(false);
                turnRBtn.SetActive(false);
                zoomDBtn.SetActive(true);
            }
            else if (isFloor05)
            {
                turnLBtn.SetActive(false);
                turnRBtn.SetActive(false);
                zoomDBtn.SetActive(true);
            }
            else if (isFloor06)
            {
                turnLBtn.SetActive(false);
                turnRBtn.SetActive(false);
                zoomDBtn.SetActive(true);

            }
                
        }
    }

    //メニュー表示・非表示
    public void menuClose()
    {
        // Closes the menu, removes the slot 3 ad that menuOpen put up, and brings back the ads
        // menuOpen hid.
        SoundManager.Instance.PlayDecisionAudio();
        
        if (isNowAdfuri3)
        {
            isNowAdfuri3 = false;
            closeAdfuriMovie();
        }

        MenuCanvas.SetActive(false);

        // Outside Japanese the native movie is laid out again over the slot's panel; in Japanese
        // the existing custom-size ad is shown again by its index.
        if (menuAdfuri1)
        {
            isNowAdfuri01 = true;
            menuAdfuri1 = false;
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                setAdfuriNativeMovie(panelObj01);
            } else { 
            AdfurikunUtility.instance.showCustomSizeAd(ad1);
            }
        }
        if (menuAdfuri0)
        {
            isNowAdfuri00 = true;
            menuAdfuri0 = false;
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                setAdfuriNativeMovie(panelObj00);
            } else { 
            AdfurikunUtility.instance.showCustomSizeAd(ad0);
            }
        }
        if (menuAdfuri2)
        {
            isNowAdfuri02 = true;
            menuAdfuri2 = false;
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                setAdfuriNativeMovie(panelObj02);
            } else { 
            AdfurikunUtility.instance.showCustomSizeAd(ad2);
            }
        }
    }

    public void menuOpen()
    {
        SoundManager.Instance.PlayDecisionAudio();
        Resources.UnloadUnusedAssets();
        MenuCanvas.SetActive(true);
        // Ads are skipped in the editor. On device each visible ad is hidden and marked in
        // menuAdfuri, so menuClose can restore it.
        if (!Application.isEditor)
        {
            // Hiding a native movie ad also starts loading the next one, the same pattern used
            // wherever ads are hidden.
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                menuAdfuri0 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }else
                AdfurikunUtility.instance.hideCustomSizeAd(ad0);
            }
            if (isNowAdfuri01)
            {
                isNowAdfuri01 = false;
                menuAdfuri1 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                    AdfurikunUtility.instance.hideCustomSizeAd(ad1);
            }
            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                menuAdfuri2 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
            }
            // The slot 3 ad is shown over the menu; isNowAdfuri3 keeps a second open from showing
            // it again while it is already up.
            if (!isNowAdfuri3)
            {
                setAdFuriPanel3(panelObj3);
                isNowAdfuri3 = true;
            }
            

        }
    }

    

    
    public static bool getFirstAdfuri()
    {
        return isFirstAdfuri;
    }

    /// <summary>
    /// Accessors over the static ad flags; the setters change the flag and do not touch what is on
    /// screen.
    /// </summary>
    public bool getNowAdfuri00()
    {
        return isNowAdfuri00;
    }

    public bool getNowAdfuri01()
    {
        return isNowAdfuri01;
    }
    public bool getNowAdfuri2()
    {
        return isNowAdfuri02;
    }
    public bool getNowAdfuri3()
    {
        return isNowAdfuri3;
    }

    public void setNowAdfuri00(bool isAdfuri00)
    {
        isNowAdfuri00 = isAdfuri00;
    }
    public void setNowAdfuri01(bool isAdfuri01)
    {
        isNowAdfuri01 = isAdfuri01;
    }
    public void setNowAdfuri2(bool isAdfuri2)
    {
        isNowAdfuri02 = isAdfuri2;
    }
    public void setNowAdfuri3(bool isAdfuri3)
    {
        isNowAdfuri3 = isAdfuri3;
    }


    public void showNative(int intAd)
    {
        // Maps 0 to 3 to the four ad panels; other values do nothing.
        switch (intAd)
        {
            case 0:
                setAdfuriNativeMovie(panelObj00);
                break;
            case 1:
                setAdfuriNativeMovie(panelObj01);
                break;
            case 2:
                setAdfuriNativeMovie(panelObj02);
                break;
            case 3:
                setAdfuriNativeMovie(panelObj3);
                break;

        }
    }

    public void hideNative()
    {
        // Hides the native movie ad and starts loading the next one, so a later show has an ad
        // ready.
        adMovieNativeUtil.hideMovieNativeAdView();
        adMovieNativeUtil.loadMovieNativeAdView();
    }

    /// <summary>
    /// Shows the slot 0 ad over tarObj. The first call creates it at a rectangle computed from
    /// tarObj; later calls show the existing one again unless it is already up.
    /// </summary>
    public void setAdFuriPanel00(GameObject tarObj)
    {
        // Ads are never created in the editor.
        if (Application.isEditor)
        {
            return;
        }
            
        // The first call claims the next index from intAdCt and clears isFirstAdfuri; the flag is
        // static, so later scene loads reuse the same ad.
        if (getFirstAdfuri())
        {
            isFirstAdfuri = false;

            ad0 = intAdCt;
            intAdCt++;

            float posY = 0, posX = 0, height = 0, width = 0;
            // Scale factors from a 640 × 1136 reference layout to the actual screen. iOS uses setH
            // for both axes, and Android uses setW.
            float setH = Screen.height / 1136f;
            float setW = Screen.width / 640f;

            // On iOS the panel's centre-origin local position becomes a top-left rectangle: posY =
            // H/2 − y·s − h·s/2 and posX = W/2 + x·s − w·s/2. On a 750 × 1334 screen (s ≈ 1.174),
            // a 600 × 100 panel at (0, −400) gives posY ≈ 1078, posX ≈ 22.7, width ≈ 704.6 and
            // height ≈ 117.4.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                // Screen.height / 2 is integer division, so an odd screen height drops half a
                // pixel before the float maths.
                posY = Screen.height / 2;
                posY = tarObj.transform.localPosition.y * setH - posY;
                posY = posY + tarObj.GetComponent<RectTransform>().sizeDelta.y * setH / 2;
                posY = -posY;
                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setH + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setH / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setH;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setH;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                posY = Screen.height / 2;

                // Both Android branches come to the same value, H/2 − y·setW − h·setW/2. On a 1080
                // × 1920 screen (setW = 1.6875), a 600 × 100 panel at y = −400 gives posY = 960 +
                // 675 − 84.4 ≈ 1550.6.
                if (tarObj.transform.localPosition.y < 0)
                {

                    posY = tarObj.transform.localPosition.y * setW - posY;
                    posY = -posY;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }
                else
                {
                    posY = posY - tarObj.transform.localPosition.y * setW;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }


                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setW + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setW / 2;

                // Android widths and heights scale by setW. Platforms other than iOS and Android
                // leave the rectangle at zero.
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setW;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setW;
            }
                
            if (!Application.isEditor)
            {
                isNowAdfuri00 = true;
                // addTest creates the ad at the computed rectangle. ad0 already holds its index at
                // this point, so later show and hide calls can find it.
                AdfurikunUtility.instance.addTest(posX, posY, width, height);
            }
        }
        else
        {
            // Later calls reuse index ad0 and skip the show when the ad is already visible.
            if (!Application.isEditor && !isNowAdfuri00)
            {
                isNowAdfuri00 = true;
                AdfurikunUtility.instance.showCustomSizeAd(ad0);
            }
        }
    }

    /// <summary>
    /// Slot 1 counterpart of setAdFuriPanel00, with the same rectangle maths; reached from
    /// setFadeInConf code 6 when floor 04 opens.
    /// </summary>
    public void setAdFuriPanel01(GameObject tarObj)
    {
        if (Application.isEditor)
        { return; }
        if (isFirstAdfuri01)
        {
            isFirstAdfuri01 = false;
            
            ad1 = intAdCt;
            intAdCt++;

            float posY, posX, height, width;
            posY = 0;
            posX = 0;
            height = 0;
            width = 0;
            float setH = Screen.height / 1136f;
            float setW = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                posY = Screen.height / 2;
                posY = tarObj.transform.localPosition.y * setH - posY;
                posY = posY + tarObj.GetComponent<RectTransform>().sizeDelta.y * setH / 2;
                posY = -posY;
                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setH + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setH / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setH;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setH;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                posY = Screen.height / 2;

                if (tarObj.transform.localPosition.y < 0)
                {

                    posY = tarObj.transform.localPosition.y * setW - posY;
                    posY = -posY;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }
                else
                {
                    posY = posY - tarObj.transform.localPosition.y * setW;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }


                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setW + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setW / 2;

                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setW;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setW;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri01 = true;
                AdfurikunUtility.instance.addTest(posX, posY, width, height);
            }
        }
        else
        {
            if (!Application.isEditor && !isNowAdfuri01)
            {
                isNowAdfuri01 = true;
                AdfurikunUtility.instance.showCustomSizeAd(ad1);
            }
        }
    }

    /// <summary>
    /// Slot 2 counterpart, reached when the fridge panels open or close.
    /// </summary>
    public void setAdFuriPanel02(GameObject tarObj)
    {
        
        if (Application.isEditor)
        { return; }
        if (isFirstAdfuri02)
        {
            isFirstAdfuri02 = false;
            
            ad2 = intAdCt;
            intAdCt++;

            float posY, posX, height, width;
            posY = 0;
            posX = 0;
            height = 0;
            width = 0;
            float setH = Screen.height / 1136f;
            float setW = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                posY = Screen.height / 2;
                posY = tarObj.transform.localPosition.y * setH - posY;
                posY = posY + tarObj.GetComponent<RectTransform>().sizeDelta.y * setH / 2;
                posY = -posY;
                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setH + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setH / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setH;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setH;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                posY = Screen.height / 2;

                if (tarObj.transform.localPosition.y < 0)
                {

                    posY = tarObj.transform.localPosition.y * setW - posY;
                    posY = -posY;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }
                else
                {
                    posY = posY - tarObj.transform.localPosition.y * setW;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }


                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setW + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setW / 2;

                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setW;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setW;
            }
            if (!Application.isEditor)
            {
                isNowAdfuri02 = true;
                AdfurikunUtility.instance.addTest(posX, posY, width, height);
            }
        }
        else
        {
            if (!Application.isEditor && !isNowAdfuri02)
            {
                isNowAdfuri02 = true;
                AdfurikunUtility.instance.showCustomSizeAd(ad2);
            }
        }
    }


    /// <summary>
    /// Return the ad indices assigned on first creation, 0 before then.
    /// </summary>
    public int getAd0()
    {
        return ad0;
    }
    public int getAd1()
    {
        return ad1;
    }
    public int getAd2()
    {
        return ad2;
    }
    public int getAd3()
    {
        return ad3;
    }
    
    /// <summary>
    /// Slot 3 ad for the menu and hints. Unlike slots 0 to 2, it picks the language path itself:
    /// outside Japanese it plays the native movie over panelObj3 instead of using the rectangle
    /// computed here.
    /// </summary>
    public void setAdFuriPanel3(GameObject tarObj)
    {
        if (Application.isEditor)
        { return; }
        if (isFirstAdfuri3)
        {
            isFirstAdfuri3 = false;
            
            ad3 = intAdCt;
            intAdCt++;

            float posY, posX, height, width;
            posY = 0;
            posX = 0;
            height = 0;
            width = 0;
            float setH = Screen.height / 1136f;
            float setW = Screen.width / 640f;

            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                posY = Screen.height / 2;
                posY = tarObj.transform.localPosition.y * setH - posY;
                posY = posY + tarObj.GetComponent<RectTransform>().sizeDelta.y * setH / 2;
                posY = -posY;
                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setH + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setH / 2;
                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setH;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setH;
            }
            else if (Application.platform == RuntimePlatform.Android)
            {
                posY = Screen.height / 2;

                if (tarObj.transform.localPosition.y < 0)
                {

                    posY = tarObj.transform.localPosition.y * setW - posY;
                    posY = -posY;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }
                else
                {
                    posY = posY - tarObj.transform.localPosition.y * setW;
                    posY = posY - tarObj.GetComponent<RectTransform>().sizeDelta.y * setW / 2;
                }


                posX = Screen.width / 2;
                posX = tarObj.transform.localPosition.x * setW + posX;
                posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setW / 2;

                height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setW;
                width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setW;
            }

            if (!Application.isEditor)
            {
                isNowAdfuri3 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    setAdfuriNativeMovie(panelObj3);
                } else { 
                AdfurikunUtility.instance.addTest(posX, posY, width, height);
                }
            }
        }
        else
        {
            // Repeat calls show it again unless isNowAdfuri3 says it is already up.
            if (!Application.isEditor && !isNowAdfuri3)
            {
                isNowAdfuri3 = true;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    setAdfuriNativeMovie(panelObj3);
                } else { 
                AdfurikunUtility.instance.showCustomSizeAd(ad3);
                }
            }
        }
    }

    /// <summary>
    /// Lays the native movie ad over tarObj with the iOS-style formula, scaling both axes by
    /// Screen.height / 1136 on every platform, then plays it.
    /// </summary>
    public void setAdfuriNativeMovie(GameObject tarObj)
    {

        float height = 0, width = 0;
        float setConf = Screen.height / 1136f;
        float posY = 0, posX = 0;



        // On a 1080 × 1920 screen (scale ≈ 1.690), a 600 × 100 panel at (0, 300) gives posY =
        // −(507 − 960 + 84.5) ≈ 368.5 and posX = 540 − 507 ≈ 33, with width ≈ 1014 and height ≈
        // 169.
        posY = Screen.height / 2;
        posY = tarObj.transform.localPosition.y * setConf - posY;
        posY = posY + tarObj.GetComponent<RectTransform>().sizeDelta.y * setConf / 2;
        posY = -posY;
        posX = Screen.width / 2;
        posX = tarObj.transform.localPosition.x * setConf + posX;
        posX = posX - tarObj.GetComponent<RectTransform>().sizeDelta.x * setConf / 2;
        height = tarObj.GetComponent<RectTransform>().sizeDelta.y * setConf;
        width = tarObj.GetComponent<RectTransform>().sizeDelta.x * setConf;

        
        // The view and its frame get the same rectangle before play is called.
        adMovieNativeUtil.setMovieNativeAdView(posX, posY, width, height);


        adMovieNativeUtil.setMovieNativeAdViewFrame(posX, posY, width, height);
        adMovieNativeUtil.playMovieNativeAdView();

    }

    //閉じるとき
    public void closeAdfuriMovie()
    {
        // Closes the slot 3 ad: outside Japanese by hiding and reloading the shared native view,
        // in Japanese by hiding the custom-size ad at ad3.
        if (Application.systemLanguage != SystemLanguage.Japanese) {
            adMovieNativeUtil.hideMovieNativeAdView();
            adMovieNativeUtil.loadMovieNativeAdView();
        }
        else
        AdfurikunUtility.instance.hideCustomSizeAd(ad3);
    }

    //最終ステージで閉じる
    public void closeAdfuriMovieGoTitle()
    {
        // Same as closeAdfuriMovie, but it releases the native view's resources before loading it
        // again.
        if (Application.systemLanguage != SystemLanguage.Japanese) {
            adMovieNativeUtil.hideMovieNativeAdView();
            adMovieNativeUtil.disposeResource();
            adMovieNativeUtil.loadMovieNativeAdView();
        }
        else
        AdfurikunUtility.instance.hideCustomSizeAd(ad3);
    }

    //ヒント取得時に表示するインタステ
    public void showHintNative()
    {
        // Shows the slot 3 ad for a hint and marks it visible, including in the editor, where
        // setAdFuriPanel3 returns early.
        setAdFuriPanel3(panelObj3);
        isNowAdfuri3 = true;
    }

    //Tunr L
    public void turnL()
    {
        // isMove false means a turn or fade is still running, so the tap is dropped. It stays
        // false until setAfterMove runs after the outgoing room's 0.3 s tween.
        if (isMove)
        {
            isMove = false;//連射禁止
            SoundManager.Instance.PlaymoveAudio();
            //Room移動
                if (isNextStage)
                {
                    //next room
                }
                else
                {
                    // Steps left with wrap-around: with four rooms, roomNum 0 becomes 3 and 2
                    // becomes 1.
                    int tmpNum = roomNum;
                    if (roomNum == 0)
                    {
                        roomNum = roomObjects.Length - 1;
                    }
                    else {
                        roomNum -= 1;
                    }
                    nowRoomObj = roomObjects[tmpNum];
                    nextRoomObj = roomObjects[roomNum];
                    // The incoming room is switched off here and on again below, after the ad
                    // checks and just before it is placed.
                    nextRoomObj.SetActive(false);
                }

            //MenuAd非表示
            if (isNowAdfuri00)
            {
                // Visible slot 0 and slot 2 ads are hidden when the player turns; slot 1 is left
                // as it is.
                isNowAdfuri00 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
            }
            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
            }
            //部屋並べる位置指定
            nextRoomObj.SetActive(true);
            // The incoming room starts 604 units to the left. The current room slides to local x =
            // 906 over 0.3 s and is switched off in setAfterMove, while the incoming one moves to
            // world x = 0 over 0.2 s.
            nextRoomObj.transform.localPosition = new Vector3(-604, 0, 0);

            //現在のroomを右にずらす。
            nowRoomObj.GetComponent<RectTransform>().DOLocalMoveX(906, 0.3f).OnComplete(() =>
            {
                //次の部屋を真中に移動する
                setAfterMove();
            });

            nextRoomObj.GetComponent<RectTransform>().DOMoveX(0, 0.2f);

            // The button grows to 0.18 over 0.1 s, then moveAfter returns it to 0.16 and checks
            // for Room03.
            Vector3 btnScale = new Vector3(0.18f, 0.18f, 0);
            turnLBtn.GetComponent<RectTransform>().DOScale(btnScale, 0.1f).OnComplete(() =>
            {
                moveAfter(turnLBtn,nextRoomObj);
            });
        }
    }

    /// <summary>
    /// Ends a turn. Input comes back and the old room is switched off, but only once it has slid
    /// out of view.
    /// </summary>
    private void setAfterMove()
    {
        isMove = true;
        nowRoomObj.SetActive(false);
    }


    //-----------------------------------------
    //Turn右
    public void turnR()
    {
        // Mirror of turnL: the next room enters from +604 and the current one leaves to −906.
        if (isMove)
        {
            isMove = false;//連射禁止
            SoundManager.Instance.PlaymoveAudio();
            //Room移動
                if (isNextStage)
                {
                    //next room
                }
                else
                {
                    int tmpNum = roomNum;
                    // Steps right with wrap-around: the last index goes back to 0.
                    if (roomNum == roomObjects.Length - 1)
                    {
                        roomNum = 0;
                    }
                    else {
                        roomNum += 1;
                    }
                    nowRoomObj = roomObjects[tmpNum];
                    nextRoomObj = roomObjects[roomNum];
                    nextRoomObj.SetActive(false);
                }

            //MenuAd非表示
            if (isNowAdfuri00)
            {
                isNowAdfuri00 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                    AdfurikunUtility.instance.hideCustomSizeAd(ad0);
            }
            if (isNowAdfuri02)
            {
                isNowAdfuri02 = false;
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    adMovieNativeUtil.hideMovieNativeAdView();
                    adMovieNativeUtil.loadMovieNativeAdView();
                }
                else
                    AdfurikunUtility.instance.hideCustomSizeAd(ad2);
            }
            //部屋並べる位置指定
            nextRoomObj.SetActive(true);
            nextRoomObj.transform.localPosition = new Vector3(604, 0, 0);

            //現在のroomを左にずらす。
            nowRoomObj.GetComponent<RectTransform>().DOLocalMoveX(-906, 0.3f).OnComplete(() =>
            {
                //次の部屋を真中に移動する
                setAfterMove();
            });

            nextRoomObj.GetComponent<RectTransform>().DOMoveX(0, 0.2f);

            Vector3 btnScale = new Vector3(0.18f, 0.18f, 0);
            turnRBtn.GetComponent<RectTransform>().DOScale(btnScale, 0.1f).OnComplete(() =>
            {
                moveAfter(turnRBtn, nextRoomObj);

            });
        }
    }

    private void moveAfter(GameObject tarBtn,GameObject tarRoomObj)
    {
        Vector3 btnScaleEnd = new Vector3(0.16f, 0.16f, 0);
        tarBtn.GetComponent<RectTransform>().DOScale(btnScaleEnd, 0.1f);
        // Arriving at the object named Room03 shows the slot 0 ad. Outside Japanese the native
        // movie is placed directly and its flag is set here; in Japanese setAdFuriPanel00 sets it.
        if (tarRoomObj.name == "Room03")
        {
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                isNowAdfuri00 = true;
                setAdfuriNativeMovie(panelObj00);
            }
            else {
                setAdFuriPanel00(panelObj00);
            }
        }
    }


    //Zoom
    public void zoomDown()
    {
        // Steps back one zoom level. isMove is checked but not cleared here; fadeOutPanel clears
        // it, and setFadeOutConf sets it back and writes the final nowZoomState.
        if (isMove)
        {
            SoundManager.Instance.PlaymoveAudio();
            Vector3 btnScale = new Vector3(0.18f, 0.18f, 0);
            zoomDBtn.GetComponent<RectTransform>().DOScale(btnScale, 0.1f).OnComplete(()=> {
                Vector3 btnScaleEnd = new Vector3(0.16f, 0.16f, 0);
                zoomDBtn.GetComponent<RectTransform>().DOScale(btnScaleEnd, 0.1f);
            });
                
                
            switch (nowZoomState)
            {
                // Leaving depth 1 fades fadeInObj01. If that panel is the window view, setComplate
                // also stops the newspaper sequence.
                case zoomState.ZOOM1:
                    nowZoomState = zoomState.NORMAL;
                    fadeOutPanel(fadeInObj01, 1);
                    if(fadeInObj01.name == "R05_Window00_00")
                    {
                        setComplate();
                    }
                    break;
                case zoomState.ZOOM2:
                    nowZoomState = zoomState.ZOOM1;
                    fadeOutPanel(fadeInObj02, 2);
                    break;
                case zoomState.ZOOM3:
                    fadeOutPanel(fadeInObj03, 3);
                    nowZoomState = zoomState.ZOOM2;
                    break;
                case zoomState.ZOOM4:
                    fadeOutPanel(fadeInObj04, 4);
                    nowZoomState = zoomState.ZOOM3;
                    break;
                // ZOOM5 steps the state back without a fade, because setFadeInConf does not record
                // the depth 5 panel.
                case zoomState.ZOOM5:
                    nowZoomState = zoomState.ZOOM4;
                    break;
                // At NORMAL the back button exists on floor panels. The room under the panel is
                // shown again and the panel fades with code 6, 8 or 9, which clears isNextStage
                // and the floor flag.
                case zoomState.NORMAL:
                    if (isFloor04)
                    {
                        roomObjects[1].SetActive(true);
                        fadeOutPanel(FloorPanel04, 6);
                    }
                    else if (isFloor05)
                    {
                        roomObjects[3].SetActive(true);
                        fadeOutPanel(FloorPanel05, 8);
                    }
                    else if (isFloor06)
                    {
                        roomObjects[2].SetActive(true);
                        fadeOutPanel(FloorPanel06, 9);
                    }
                    break;

            }
        }
    }
    /// <summary>
    /// Current zoom depth, read by zoomDown and written by both fade callbacks.
    /// </summary>
    private zoomState nowZoomState;
    private zoomState BackZoomState;

    /// <summary>
    /// Fades tarObj out and, when the fade completes, sets the zoom state from zmNum in
    /// setFadeOutConf. Before fading it moves the ads to match the view the player returns to.
    /// </summary>
    public void fadeOutPanel(GameObject tarObj,int zmNum)
    {
        if (isMove)
        {
            isMove = false;//連射禁止
            Debug.Log("ZmNum:" + zmNum);
            //Ad表示
            if (zmNum == 1)
            {
                if (!Application.isEditor)
                {
                    // Slot 1 is up: hide it and show slot 0 instead.
                    if (isNowAdfuri01)
                    {
                        isNowAdfuri01 = false;
                        if (Application.systemLanguage != SystemLanguage.Japanese) {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        } else
                            AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                       
                        isNowAdfuri00 = true;
                        if (Application.systemLanguage != SystemLanguage.Japanese) {
                            setAdfuriNativeMovie(panelObj00);
                        } else
                        AdfurikunUtility.instance.showCustomSizeAd(ad0);
                        Resources.UnloadUnusedAssets();
                    }
                    else if (isNowAdfuri02)
                    {
                        // Slot 2 is up: hide it, and show slot 1 again if the panel being closed
                        // is one of the floor 04 spots listed below.
                        isNowAdfuri02 = false;
                        if (Application.systemLanguage != SystemLanguage.Japanese) {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        } else
                            AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                        // These strings must match the scene object names exactly; a renamed panel
                        // drops out of this ad logic without any error.
                        if (tarObj.name == "R04_Diffuser01_00"
                            || tarObj.name == "R04_FlowerPot03_00"
                            || tarObj.name == "R04_Kettle00_00"
                            || tarObj.name == "R04_Oven00_00"
                            || tarObj.name == "R04_RefrigeratorAll00_00"
                            || tarObj.name == "R04_Table00_00"
                            || tarObj.name == "R04_Oven00_01"
                            || tarObj.name == "R04_Table00_01"
                            || tarObj.name == "R04_Oven00_02"
                            || tarObj.name == "R04_Table00_02")
                        {
                            isNowAdfuri01 = true;
                            if (Application.systemLanguage != SystemLanguage.Japanese) {
                                setAdfuriNativeMovie(panelObj01);
                            } else
                            AdfurikunUtility.instance.showCustomSizeAd(ad1);
                            
                        }
                        Resources.UnloadUnusedAssets();
                    }
                    else
                    {
                        // No ad is up: closing a floor 03 spot shows slot 0, and closing a floor
                        // 04 spot shows slot 1.
                        if (tarObj.name == "R03_BathroomDoor00_00"
                            || tarObj.name == "R03_Candle00_00"
                            || tarObj.name == "R03_Desk00_00"
                            || tarObj.name == "R03_FlowerPot02_00"
                            || tarObj.name == "R03_BathroomDoor00_01"
                            || tarObj.name == "R03_Candle00_01"
                            || tarObj.name == "R03_Desk00_01"
                            || tarObj.name == "R03_BathroomDoor00_02")
                        {
                            isNowAdfuri00 = true;
                            if (Application.systemLanguage != SystemLanguage.Japanese) {
                                setAdfuriNativeMovie(panelObj00);
                            } else
                            AdfurikunUtility.instance.showCustomSizeAd(ad0);
                        }
                        if (tarObj.name == "R04_Diffuser01_00"
                            || tarObj.name == "R04_FlowerPot03_00"
                            || tarObj.name == "R04_Kettle00_00"
                            || tarObj.name == "R04_Oven00_00"
                            || tarObj.name == "R04_RefrigeratorAll00_00"
                            || tarObj.name == "R04_Table00_00"
                            || tarObj.name == "R04_Oven00_01"
                            || tarObj.name == "R04_Table00_01"
                            || tarObj.name == "R04_Oven00_02"
                            || tarObj.name == "R04_Table00_02")
                        {
                            isNowAdfuri01 = true;
                            if (Application.systemLanguage != SystemLanguage.Japanese) {
                                setAdfuriNativeMovie(panelObj01);
                            } else
                            AdfurikunUtility.instance.showCustomSizeAd(ad1);
                        }
                    }
                }


            }
            else if (zmNum == 2)
            {
                // Closing a depth 2 fridge or freezer panel back to the fridge view brings up the
                // slot 2 ad.
                if (!Application.isEditor)
                {
                    if (tarObj.name == "R04_Refrigerator00_01"
                        || tarObj.name == "R04_Freezer00_01"
                        || tarObj.name == "R04_Refrigerator00_02"
                        || tarObj.name == "R04_Refrigerator00_03")
                    {
                        Resources.UnloadUnusedAssets();
                        if (Application.systemLanguage != SystemLanguage.Japanese) {
                            isNowAdfuri02 = true;
                            setAdfuriNativeMovie(panelObj02);
                        } else
                        setAdFuriPanel02(panelObj02);
                    }


                }
            }
            else if (zmNum == 6)
            {
                // Leaving floor 04 with code 6 hides the slot 1 ad.
                if (!Application.isEditor)
                {
                    if (isNowAdfuri01)
                    {
                        isNowAdfuri01 = false;
                        if (Application.systemLanguage != SystemLanguage.Japanese) {
                            adMovieNativeUtil.hideMovieNativeAdView();
                            adMovieNativeUtil.loadMovieNativeAdView();
                        } else
                            AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                    }
                }
            }





            // Recentred before fading. The panel stays at the origin with alpha 0, and
            // setFadeOutConf blocks its input afterwards.
            tarObj.transform.localPosition = new Vector3(0,0,0);

            // The 0.4 s fade must finish before input comes back; tarObj needs a CanvasGroup.
            tarObj.GetComponent<CanvasGroup>().DOFade(0, 0.4f).OnComplete(() =>
            {

                setFadeOutConf(tarObj, zmNum);


            });
        }
    }

    /// <summary>
    /// Completion of a fade out. It blocks input on the hidden panel, re-enables movement and sets
    /// the depth from zmNum; for example, zoomDown from ZOOM2 passes 2, giving ZOOM1 with isZoomUp
    /// still true.
    /// </summary>
    private void setFadeOutConf(GameObject tarObj,int zmNum)
    {
        tarObj.GetComponent<CanvasGroup>().interactable = false;
        tarObj.GetComponent<CanvasGroup>().blocksRaycasts = false;
        isMove = true;
        switch (zmNum)
        {
            case 1:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                break;
            case 2:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM1;
                break;
            case 3:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM2;
                break;
            case 4:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM3;
                break;
            case 5:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM4;
                break;
            // Floor exit: depth returns to NORMAL, isNextStage and the floor flag clear, and
            // fadeInObj01 is hidden too, so whatever panel it last held cannot take taps in the
            // room view.
            case 6:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor04 = false;
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                break;
            // Code 7 drops back to depth 1 and hides fadeInObj02 without changing isZoomUp.
            case 7:
                nowZoomState = zoomState.ZOOM1;
                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;
                break;
            case 8:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor05 = false;
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                break;
            case 9:
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                isNextStage = false;
                isFloor06 = false;
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                break;



        }
        // Buttons are chosen after the state change so they match the new depth.
        visibleBtn();
    }

    //
    public void fadeInModule(GameObject tarObj,int fadeNum)
    {
      
        // Every panel or movie frame opens through here. A call while isMove is false is ignored,
        // so scheduled steps wait longer than the 0.4 s fade: 1.6 s for movie frames and 1.2 s for
        // the placed-item images.
        if (isMove)
        {
            isMove = false;
            // Opening anything hides ads 0 to 2; fadeOutPanel and setFadeInConf bring them back
            // where the new view calls for one.
            if (!Application.isEditor)
            {
                if (isNowAdfuri00)
                {
                    isNowAdfuri00 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese) {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    } else
                        AdfurikunUtility.instance.hideCustomSizeAd(ad0);
                }
                if (isNowAdfuri01)
                {
                    isNowAdfuri01 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese) {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    } else
                        AdfurikunUtility.instance.hideCustomSizeAd(ad1);
                }
                if (isNowAdfuri02)
                {
                    isNowAdfuri02 = false;
                    if (Application.systemLanguage != SystemLanguage.Japanese) {
                        adMovieNativeUtil.hideMovieNativeAdView();
                        adMovieNativeUtil.loadMovieNativeAdView();
                    } else
                        AdfurikunUtility.instance.hideCustomSizeAd(ad2);
                }
            }
            // Nav buttons are hidden during the fade. setFadeInConf shows the right ones for most
            // codes, while movie codes leave them hidden until the sequence's last step calls
            // visibleBtn or opens a panel.
            inVisibleBtn();//移動不可へ　ボタン非表示


            tarObj.transform.localPosition = new Vector3(0, 0, 0);

            // Fades to full alpha over 0.4 s; setFadeInConf runs on completion.
            tarObj.GetComponent<CanvasGroup>().DOFade(1, 0.4f).OnComplete(() =>
            {

                    setFadeInConf(tarObj, fadeNum);
                

            });
        }
        
    }

    /// <summary>
    /// Completion of a fade in. zmNum 1 to 5 opens a depth, 6 to 8 enters a floor panel, 9 to 11
    /// and 18 replace the panel at depth 1 to 3, 38 and 39 handle the window and the tea cup, and
    /// the other codes schedule the next movie step by method name.
    /// </summary>
    private void setFadeInConf(GameObject tarObj, int zmNum)
    {
        tarObj.GetComponent<CanvasGroup>().interactable = true;
        tarObj.GetComponent<CanvasGroup>().blocksRaycasts = true;
        // isMove is set before the switch so that methods called later through Invoke can pass the
        // check in fadeInModule.
        isMove = true;

        // Opening the whole fridge shows the slot 2 ad.
        if(tarObj.name == "R04_RefrigeratorAll00_00")
        {
            if (Application.systemLanguage != SystemLanguage.Japanese) {
                isNowAdfuri02 = true;
                setAdfuriNativeMovie(panelObj02);
            } else
            setAdFuriPanel02(panelObj02);
        }

        switch (zmNum)
        {
            // Opening at depth N stores the panel in fadeInObjN for zoomDown to close later.
            case 1:
                isZoomUp = true;
                fadeInObj01 = tarObj;
                nowZoomState = zoomState.ZOOM1;
                visibleBtn();
                break;

            case 2:
                isZoomUp = true;
                fadeInObj02 = tarObj;
                nowZoomState = zoomState.ZOOM2;
                visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;

            case 3:
                isZoomUp = true;
                fadeInObj03 = tarObj;
                nowZoomState = zoomState.ZOOM3;
                visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;


            case 4:
                isZoomUp = true;
                fadeInObj04 = tarObj;
                nowZoomState = zoomState.ZOOM4;
                visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;

            // Depth 5 is entered without storing its panel.
            case 5:
                isZoomUp = true;
                nowZoomState = zoomState.ZOOM5;
                visibleBtn();
                if (!isSound)
                {
                    isSound = true;
                }
                break;

            //Floor04
            case 6://Flor04
                // Entering floor 04: the room underneath is switched off and the door zoom it was
                // entered from is hidden. The floor panel takes that zoom's place in fadeInObj01
                // at NORMAL depth, then the slot 1 ad is shown.
                roomObjects[1].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                visibleBtn();
                if (Application.systemLanguage != SystemLanguage.Japanese) {
                    isNowAdfuri01 = true;
                    setAdfuriNativeMovie(panelObj01);
                } else
                setAdFuriPanel01(panelObj01);
                break;
            
            //Floor05
            case 7://Floor05
                roomObjects[3].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                visibleBtn();
                break;
            
            //Floor06
            case 8://floor06
                roomObjects[2].SetActive(false);
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = false;
                nowZoomState = zoomState.NORMAL;
                visibleBtn();
                break;
            case 9:
                // Replace in place: after an item or puzzle changes a spot, the old depth 1 panel
                // is hidden and tarObj becomes fadeInObj01 with the depth unchanged. For example,
                // Btn_R03_Candle00_01 swaps the unlit candle view for floor03Zoom01[1]; codes 10
                // and 11 do the same at depths 2 and 3.
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = true;
                visibleBtn();
                break;
            case 10:
                fadeInObj02.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj02.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj02.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj02 = tarObj;
                isZoomUp = true;
                visibleBtn();
                break;
            case 11:
                fadeInObj03.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj03.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj03.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj03 = tarObj;
                isZoomUp = true;
                visibleBtn();
                break;
            case 12://Movie
                // Movie codes: each step waits 1.6 s after its frame has faded in, then the named
                // method fades in the next frame with the next code. Invoke looks the method up by
                // name, so renaming one of these methods breaks the chain without a compile error.
                // Spraying the flower pot runs 12, then 13, then movieFlowerPot00, which opens
                // floor01Zoom02[0] with code 9.
                Invoke("movie_Movie_FlowerPot01", 1.6f);
                break;
            case 13://NextMovie
                Invoke("movieFlowerPot00", 1.6f);
                break;
            case 14://Movoeam
                Invoke("movie_Movie_Plate00", 1.6f);
                break;

            case 15://NextMovie
                Invoke("endMovie_Plate", 1.6f);
                break;
            case 16://Materail
                Invoke("movie_Movie_Material00", 1.6f);
                break;

            case 17://NextMovie
                Invoke("endMovie_Material", 1.6f);
                break;
            // Like code 9, then hands out the cut material after 1 s through delayGetCut.
            case 18:
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = true;
                visibleBtn();
                Invoke("delayGetCut",1f);
                break;

            //Pig
            case 19:
                Invoke("movieMovie_Pig00", 1.6f);
                break;
            case 20:
                Invoke("movieMovie_Pig01", 1.6f);
                break;
            case 21://次のフエーズ
                Invoke("nextPig", 1.6f);
                break;

            //Kettle
            case 22:
                Invoke("movieMovie_Kettle00", 1.6f);

                break;

            case 23:
                Invoke("nextKettle", 1.6f);
                break;

            //TeaCup
            case 24:
                Invoke("movieMovie_TeaCup00", 1.6f);
                break;
            case 25:
                Invoke("nextTeaCup", 1.6f);
                break;
            case 26:
                Invoke("movieMovie_FlowerPotCoin00", 1.6f);
                break;
            case 27:
                Invoke("nextFlowerPotCoin", 1.6f);
                break;
                //Extra
            case 28: //Door Last
                // Last door: 28 and 29 play the unlock frames, and 30 and 31 load the credit scene
                // with the normal or the bonus ending flag.
                Invoke("movieMovie_Door01", 1.6f);
                break;

            case 29:
                Invoke("nextDoor", 1.6f);
                break;
            case 30:
                Invoke("Btn_R00_End", 1.6f);
                break;
            case 31:
                Invoke("Btn_R00_Extra", 1.6f);
                break;
            case 32:
                //うがい
                Invoke("movie_Movie_Splay01", 1.6f);
                break;

            case 33:
                Invoke("movieSplay00", 1.6f);
                break;
            
            case 34:
                //ソファー
                Invoke("movie_Movie_Sofa00", 1.6f);
                break;
            case 35:
                Invoke("endMovie_Sofa00", 1.6f);
                break;
            case 36:
                //お風呂
                Invoke("movie_Movie_BathTab00", 1.6f);
                break;
            case 37:
                Invoke("endMovie_BathTab00", 1.6f);
                break;
            // Window: opens at depth 1 and starts the newspaper sequence after 1.4 s.
            case 38:
                //新聞
                isZoomUp = true;
                fadeInObj01 = tarObj;
                nowZoomState = zoomState.ZOOM1;
                visibleBtn();
                Invoke("R05_LightNews", 1.4f);
                break;
            // Tea cup with lemon: replaces the depth 1 panel, then starts the coin movie after 1.4
            // s.
            case 39:
                fadeInObj01.GetComponent<CanvasGroup>().interactable = false;
                fadeInObj01.GetComponent<CanvasGroup>().blocksRaycasts = false;
                fadeInObj01.GetComponent<CanvasGroup>().alpha = 0;
                fadeInObj01 = tarObj;
                isZoomUp = true;
                Invoke("movieMovie_FlowerPotCoin00_next", 1.4f);
                break;



        }
    }

    //--------CHEKED Func---------

    private bool checkArrayNum(int[] checkTarArray,int[] checkAnsArray)
    {
        // Compares position by position over the length of checkTarArray, reading checkAnsArray at
        // the same index, so the answer must be at least as long. It does not stop at the first
        // difference. For the desk, {1, 0, 3, 2} against intDeskAnsCt returns true.
        int count = 0;
        bool isAns =true;
        foreach(int myArrayNum in checkTarArray)
        {
            if(myArrayNum != checkAnsArray[count])
            {
                isAns = false;

            }
            count++;
        }
        return isAns;
    }

    //-----------Save Load------------------
    private bool getBoolCheck(string strBoolName)
    {
        // A missing key reads as 0 from PlayerPrefs.GetInt, so an unset flag is false; any stored
        // value other than 1 is false too.
        if (PlayerPrefs.GetInt(strBoolName) == 1)
        {
            return true;
        }
        else
        {
            return false;
        }
    }

    private void setBoolCheck(string strBoolName, bool isTar)
    {
        if (isTar)
        {
            PlayerPrefs.SetInt(strBoolName, 1);
        }
        else
        {
            PlayerPrefs.SetInt(strBoolName, 0);
        }
        // Saved to disk on every call, so a step's flag is on disk as soon as it is set.
        PlayerPrefs.Save();
    }

    //----------Item-----------------
    private void getItem(string strItemName)
    {
        // Writes the saved flag first, which saveLoad uses to hide the pick-up on the next start,
        // then adds the item to the ItemManager list and plays the pick-up sound.
        setBoolCheck(strItemName, true);
        ItemManager itemMana = ItemManager.GetComponent<ItemManager>();
        itemMana.setItemList(strItemName);

        //SE

        SoundManager.Instance.PlayGetItemAudio();

    }
    private void delItem(string strItemName)
    {
        // Removes the item from the list and leaves the saved Item_ flag at 1; that is how
        // saveLoad knows a used item was already picked up.
        ItemManager itemMana = ItemManager.GetComponent<ItemManager>();
        itemMana.delItemList(strItemName);
    }

    //--------RoomZoomPanels--------------
    
    private GameObject getZoom0Panel(int zoomNum)
    {
        // Returns null when isNextStage is set or roomNum is outside 0 to 3, since the switch has
        // entries for these four rooms.
        GameObject nowObj0 = null;
        if (isNextStage)
        {
            //Do not unknown
            
        }
        else
        {
            switch (roomNum)
            {
                case 0:
                    nowObj0 = floor00Zoom00[zoomNum];
                    break;
                case 1:
                    nowObj0 = floor01Zoom00[zoomNum];
                    break;
                case 2:
                    nowObj0 = floor02Zoom00[zoomNum];
                    break;
                case 3:
                    nowObj0 = floor03Zoom00[zoomNum];
                    break;
            }
        }
        return nowObj0;

    }
    private GameObject getZoom1Panel(int zoomNum)
    {
        GameObject nowObj0 = null;
        if (isNextStage)
        {
            //Do not unknown

        }
        else
        {
            switch (roomNum)
            {
                case 0:
                    nowObj0 = floor00Zoom01[zoomNum];
                    break;
                case 1:
                    nowObj0 = floor01Zoom01[zoomNum];
                    break;
                case 2:
                    nowObj0 = floor02Zoom01[zoomNum];
                    break;
                case 3:
                    nowObj0 = floor03Zoom01[zoomNum];
                    break;
            }
        }
        return nowObj0;

    }

    public void pushZoom00Btn(int zoomNum)
    {
        // Room-independent zoom buttons: the panel comes from the current roomNum, at depth 1 here
        // and at depth 2 in pushZoom01Btn.
        fadeInModule(getZoom0Panel(zoomNum), 1);

    }

    public void pushZoom01Btn(int zoomNum)
    {
        fadeInModule(getZoom1Panel(zoomNum), 2);
    }


    //---------------Btns-------------
    //bonusstage
    public void Btn_R00_Get_ExtraItem_00()
    {
        // Taking an extra item hides it, saves its flag and checks whether all five are collected.
        Btn_Get_ExtraItem_00.SetActive(false);
        Image_Get_ExtraItem_00.SetActive(false);
        getItem("Item_ExtraItem_00");
        endCheck();
    }

    public void Btn_R02_Get_ExtraItem_01()
    {
        Btn_Get_ExtraItem_01.SetActive(false);
        Image_Get_ExtraItem_01.SetActive(false);
        getItem("Item_ExtraItem_01");
        endCheck();
    }

    public void Btn_R03_Get_ExtraItem_02()
    {
        Btn_Get_ExtraItem_02.SetActive(false);
        Image_Get_ExtraItem_02.SetActive(false);
        getItem("Item_ExtraItem_02");
        endCheck();
    }

    public void Btn_R04_Get_ExtraItem_03()
    {
        Btn_Get_ExtraItem_03.SetActive(false);
        Image_Get_ExtraItem_03.SetActive(false);
        getItem("Item_ExtraItem_03");
        endCheck();
    }

    public void Btn_R05_Get_ExtraItem_04()
    {
        Btn_Get_ExtraItem_04.SetActive(false);
        Image_Get_ExtraItem_04.SetActive(false);
        getItem("Item_ExtraItem_04");
        endCheck();
    }

    public void endCheck()
    {

        // isExtraEnd is set once all five extra flags are 1; nothing here clears it.
        if (getBoolCheck("Item_ExtraItem_00")
                    && getBoolCheck("Item_ExtraItem_01")
                    && getBoolCheck("Item_ExtraItem_02")
                    && getBoolCheck("Item_ExtraItem_03")
                    && getBoolCheck("Item_ExtraItem_04"))
        {
            setBoolCheck("isExtraEnd", true);
        }
    }
    //R000
    //ドア

    public void Btn_R00_Door00_00()
    {
        // Fixed-spot buttons open a depth 1 panel by index into the room's Zoom00 array.
        fadeInModule(floor00Zoom00[1], 1);
    }

    /// <summary>
    /// The door tries the bonus ending first, then the last key; any other selected item plays the
    /// locked sound.
    /// </summary>
    public void Btn_R00_Door00_01()
    {
        //終了判定

        if (getBoolCheck("isExtraEnd"))
        {
            SoundManager.Instance.PlayOpenDoorAudio();
            fadeInModule(floor00Zoom01[0], 31);
        }
        else if (itemManager.getSelectItemName() == "Item_LastKey_00")
        {
            // isSetLastKey is saved before the unlock movie starts. The chain runs 28,
            // movieMovie_Door01, 29, nextDoor, 30, then Btn_R00_End.
            setBoolCheck("isSetLastKey", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Door00, 28);
            
        }
        else
        {
            SoundManager.Instance.PlayDoNotOpenAudio();
            //なにもせず元に戻る
            
        }
    }

    private void movieMovie_Door01()
    {
        SoundManager.Instance.PlayKeyOpen();
        fadeInModule(Movie_Door01, 29);
    }

    private void nextDoor()
    {

        // The movie frames are switched off before the door view opens, so the scene load starts
        // from the open door.
        Movie_Panel.SetActive(false);
        Movie_Door00.SetActive(false);
        Movie_Door01.SetActive(false);
        SoundManager.Instance.PlayOpenDoorAudio();
        fadeInModule(floor00Zoom01[0], 30);
        
    }

    public void Btn_R00_End()
    {
        // Loads the credit scene with a 1.2 s fade and records the normal ending; Btn_R00_Extra
        // records the bonus ending instead.
        FadeManager.Instance.LoadScene("CreditScene", 1.2f);
        PlayerPrefs.SetInt("HappyEnd",1);
    }

    public void Btn_R00_Extra()
    {
        FadeManager.Instance.LoadScene("CreditScene", 1.2f);
        PlayerPrefs.SetInt("BonusEnd", 1);
    }

    //ディフューザー
    public void Btn_R00_Diffuser00_00()
    {
        fadeInModule(floor00Zoom00[0], 1);
    }

    //ドアマット
    public void Btn_R00_DoorMat00_00()
    {
        fadeInModule(floor00Zoom00[2], 1);
    }

    //油入れ
    public void Btn_R00_Oil00_00()
    {
        fadeInModule(floor00Zoom00[3], 1);
    }

    //R001
    //棚

    public void Btn_R01_Cabinet00_00()
    {
        fadeInModule(floor01Zoom00[0], 1);
    }

    //食器館
    public void Btn_R01_Cupboard00_00()
    {
        fadeInModule(floor01Zoom00[1], 1);
    }

    //R002
    //花瓶

    public void Btn_R02_FlowerPot01_00()
    {
        fadeInModule(floor02Zoom00[0], 1);
    }

    //墨流し庭園

    public void Btn_R02_Painting00_00()
    {
        fadeInModule(floor02Zoom00[2], 1);
    }

    //ソファー
    public void Btn_R02_Sofa00_00()
    {
        fadeInModule(floor02Zoom00[3], 1);
    }

    //R003
    //花瓶

    public void Btn_R03_FlowerPot02_00()
    {
        fadeInModule(floor03Zoom00[3], 1);
    }

    //Floor04
    //Diffuser
    public void Btn_R04_Diffuser01_00()
    {
        fadeInModule(floor04Zoom00[0], 1);
    }

    //花瓶
    public void Btn_R04_FlowerPot03_00()
    {
        fadeInModule(floor04Zoom00[1], 1);
    }
    //冷蔵庫
    public void Btn_R04_Freezer00_01()
    {
        fadeInModule(floor04Zoom01[0], 2);
    }
    //ケトル
    public void Btn_R04_Kettle00_00()
    {
        fadeInModule(floor04Zoom00[2], 1);
    }

    //冷蔵庫
    public void Btn_R04_RefrigeratorAll00_00()
    {
        fadeInModule(floor04Zoom00[4], 1);
    }

    //Floor05
    //踏み台
    public void Btn_R05_BathMat00_00()
    {
        fadeInModule(floor05Zoom00[0], 1);
    }
    //Diffuser
    public void Btn_R05_Diffuser02_00()
    {
        fadeInModule(floor05Zoom00[2], 1);
    }



    //R001
    //スプレー
    public void Btn_R01_Get_Spray_00()
    {
        Btn_Get_Spray_00.SetActive(false);
        Image_Get_Spray_00.SetActive(false);
        getItem("Item_Spray_00");
        // Taking the spray also sets the hint: hint 1 while the desk is unsolved, hint 5 once the
        // seed is planted, and no change otherwise.
        if (!getBoolCheck("checkDesk"))
        {
            hintManager.setHintCt(1);
        }
        else if (getBoolCheck("setSeetd"))
        {
            hintManager.setHintCt(5);
        }
    }



    //Frament01_05
    //スプレー０１
    public void Btn_Item_Spray_00()
    {
        // The two spray items open each other's view in the item panel, so the player can flip
        // between them.
        itemManager.closeItemPanel();
        itemManager.visibleItemPanel("Item_Spray_01");
    }

    public void Btn_Item_Spray_01()
    {
        itemManager.closeItemPanel();
        itemManager.visibleItemPanel("Item_Spray_00");
    }

    //R003

    public void Btn_R03_Desk00_00()
    {
        // A solved desk opens straight to the opened view.
        if (getBoolCheck("checkDesk")){
            fadeInModule(floor03Zoom01[2], 1);
        }
        else
        {
            fadeInModule(floor03Zoom00[2], 1);
        }
    }

    public void Btn_R03_Desk00_01()
    {
        // Code 9 replaces the locked desk view with the opened one at depth 1.
        fadeInModule(floor03Zoom01[2], 9);
    }

    public void Btn_R03_DeskNum00(int btnNum)
    {
        if (!getBoolCheck("checkDesk"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            // A press is ignored once checkDesk is saved.
            intDeskCt[btnNum] = countDeskNum(btnNum, intDeskCt[btnNum]);

            if (checkArrayNum(intDeskCt, intDeskAnsCt))
            {
                setBoolCheck("checkDesk", true);
                inVisibleBtn();
                // Navigation is hidden, and the opened desk appears 0.5 s later in nextDesk plus
                // 1.0 s more.
                Invoke("nextDesk", 0.5f);
            }
        }
    }

    private int countDeskNum(int btnNum, int tarCt)
    {
            // Cycles 0, 1, 2, 3, 0: a press at 3 wraps back to 0. The sprite index is the new
            // value, so Sp_Desk_Num needs four entries.
            tarCt++;
            if (tarCt > 3)
            {
                tarCt = 0;
        }
        Image_Desk[btnNum].GetComponent<Image>().sprite = Sp_Desk_Num[tarCt];
        return tarCt;
    }

    private void nextDesk()
    {
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R03_Desk00_01", 1.0f);
    }

    //ドアノブ

    public void Btn_R03_Get_DoorLever_00()
    {
        // Taking the door lever sets hint 2.
        Btn_Get_DoorLever_00.SetActive(false);
        Image_Get_DoorLever_00.SetActive(false);
        getItem("Item_DoorLever_00");
        hintManager.setHintCt(2);
    }

    public void Btn_R01_KitchenDoor00_00()
    {
        // Once the lever is fitted, the door opens to the next-stage view.
        if (getBoolCheck("setDoorLever"))
        {
            fadeInModule(floor01Zoom01[1],1);
        }
        else
        {
            fadeInModule(floor01Zoom00[3], 1);
        }
    }

    public void Btn_R01_KitchenDoor00_01()
    {
        // Fitting the lever takes it off the item list and shows the fitted image. After 1.2 s
        // SetDoorLever00 swaps the room sprite and replaces the door zoom with code 9.
        if (itemManager.getSelectItemName() == "Item_DoorLever_00")
        {
            delItem("Item_DoorLever_00");
            setBoolCheck("setDoorLever", true);
            SoundManager.Instance.PlayPutCupAudio();
            Set_DoorLever_00.SetActive(true);
            Invoke("SetDoorLever00", 1.2f);
            hintManager.setHintCt(3);
        }
    }

    private void SetDoorLever00()
    {
        roomObjects[1].GetComponent<Image>().sprite = sp_Room01_01;
        SoundManager.Instance.PlayLocker();
        fadeInModule(floor01Zoom01[1], 9);
        
    }

    public void Btn_R01_GoKitchen()
    {
        // Both flags are set before the fade, so code 6 and visibleBtn see floor 04 as active.
        isNextStage = true;
        isFloor04 = true;
        fadeInModule(FloorPanel04, 6);
    }

    //マッチ

    public void Btn_R04_Get_Match_00()
    {
        Btn_Get_Match_00.SetActive(false);
        Image_Get_Match_00.SetActive(false);
        getItem("Item_Match_00");
        hintManager.setHintCt(4);
    }

    public void Btn_R03_Candle00_00()
    {
        if (getBoolCheck("setMatch")){
            fadeInModule(floor03Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor03Zoom00[1], 1);
        }
    }

    public void Btn_R03_Candle00_01()
    {
        // Using the match changes the room sprite at once, then replaces the candle view with the
        // lit one.
        if(itemManager.getSelectItemName() == "Item_Match_00")
        {
            delItem("Item_Match_00");
            setBoolCheck("setMatch", true);
            SoundManager.Instance.PlayMatch();
            roomObjects[3].GetComponent<Image>().sprite = sp_Room03_01;
            fadeInModule(floor03Zoom01[1], 9);
        }
    }

    //Seed

    public void Btn_R03_Get_Seed_00()
    {
        Btn_Get_Seed_00.SetActive(false);
        Image_Get_Seed_00.SetActive(false);
        getItem("Item_Seed_00");
        hintManager.setHintCt(5);
    }

    public void Btn_R01_FlowerPot00_00()
    {
        // Stages are tested from the latest to the earliest, so the most advanced saved view wins:
        // lemon, then spray, then seed, then the empty pot.
        if (getBoolCheck("setLemon00"))
        {
            fadeInModule(floor01Zoom03[0], 1);
        }
        else if (getBoolCheck("setSpray00"))
        {
            fadeInModule(floor01Zoom02[0], 1);
        }
        else if (getBoolCheck("setSeetd"))
        {
            fadeInModule(floor01Zoom01[0], 1);
        }
        else
        {
            fadeInModule(floor01Zoom00[2], 1);
        }
    }

    public void Btn_R01_FlowerPot00_01()
    {
        // Planting the seed: hint 0 is chosen when the spray has not been picked up yet.
        if (itemManager.getSelectItemName() == "Item_Seed_00")
        {
            delItem("Item_Seed_00");
            setBoolCheck("setSeetd", true);
            fadeInModule(floor01Zoom01[0], 9);
            if (!getBoolCheck("Item_Spray_00"))
            {
                hintManager.setHintCt(0);
            }

        }      
    }

    public void Btn_R01_FlowerPot00_02()
    {
        // Watering sets hint 6, then starts movie 12.
        if (itemManager.getSelectItemName() == "Item_Spray_00") {
            delItem("Item_Spray_00");
            setBoolCheck("setSpray00", true);
            Movie_Panel.SetActive(true);
            hintManager.setHintCt(6);
            fadeInModule(Movie_FlowerPot00, 12);
        }
    }

    private void movie_Movie_FlowerPot01()
    {
        SoundManager.Instance.PlaySpray();
        fadeInModule(Movie_FlowerPot01, 13);
    }

    private void movieFlowerPot00()
    {
        // End of the flower-pot movie: frames off, the second spray item given and shown, and the
        // grown pot view replaces the panel.
        Movie_FlowerPot00.SetActive(false);
        Movie_FlowerPot01.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_Spray_02");
        itemManager.visibleItemPanel("Item_Spray_02");
        fadeInModule(floor01Zoom02[0], 9);
    }

    //お掃除スプレー
    public void Btn_Item_Spray_02()
    {
        // Using the cleaning spray from the item panel plays movie 32 then 33; the item leaves the
        // list in movie_Movie_Splay01, between the two frames.
        itemManager.closeItemPanel();
        Movie_Panel.SetActive(true);
        fadeInModule(Movie_Splay00, 32);
    }

    private void movie_Movie_Splay01()
    {
        delItem("Item_Spray_02");
        fadeInModule(Movie_Splay01, 33);
    }
    private void movieSplay00()
    {
        Movie_Splay00.SetActive(false);
        Movie_Splay01.SetActive(false);
        Movie_Panel.SetActive(false);
        // The button item is given and shown at the end of the movie, and the nav buttons come
        // back because movie codes do not restore them.
        getItem("Item_Button_00");
        itemManager.visibleItemPanel("Item_Button_00");
        visibleBtn();
        hintManager.setHintCt(7);
    }


    public void Btn_R03_BathroomDoor00_00()
    {
        // Solved, button fitted, or bare door, checked in that order.
        if (getBoolCheck("checkBDoorBtn")){
            fadeInModule(floor03Zoom02[0], 1);
        }
        else if (getBoolCheck("setButton00")){
            fadeInModule(floor03Zoom01[0], 1);
        }
        else
        {
            fadeInModule(floor03Zoom00[0], 1);
        }
    }

    public void Btn_R03_BathroomDoor00_01()
    {
        // Fitting the button moves the door to its button view with code 9.
        if (itemManager.getSelectItemName() == "Item_Button_00")
        {
            delItem("Item_Button_00");
            SoundManager.Instance.PlayPutCrayon();
            setBoolCheck("setButton00", true);
            fadeInModule(floor03Zoom01[0], 9);
        }
    }

    public void Btn_R03_BathroomDoor00_02()
    {
        // Called through Invoke from delayBDoor after the sequence is solved, and also usable
        // directly as a button.
        SoundManager.Instance.PlayLocker();
        fadeInModule(floor03Zoom02[0], 9);
    }

    public void Btn_R03_ResetBDoor()
    {
        SoundManager.Instance.PlayPushButtonAudio();
        resetBDoor();
    }
    
    public void Btn_R03_TapBDoor(int btnNum)
    {
        // Taps are ignored once solved and while a failed sequence is waiting to reset.
        if (!getBoolCheck("checkBDoorBtn") && isBtnBDoor)
        {
            SoundManager.Instance.PlayPushButtonAudio();

            // The lamp for this tap lights before the check, so a wrong sequence lights eight
            // lamps before they clear.
            imgNumObjBDoor[ btnBDoorCount].SetActive(true);
            if (checkBDoorPatarn(intPatarn: btnNum))
            {
                inVisibleBtn();
                setBoolCheck("checkBDoorBtn", true);
                hintManager.setHintCt(8);
                Invoke("delayBDoor", 0.2f);
            }
            
        }
    }

    private void resetBDoor()
    {
        //初期化
        for(int num = 0;num < imgNumObjBDoor.Length; num++)
        {
            // Lamps off, and the counters and marks back to the start.
            imgNumObjBDoor[num].SetActive(false);
        }
        btnBDoorCount = 0;
        isBDoorPatarn = true;
        isBtnBDoor = true;
    }

    //数列比較
    private bool checkBDoorPatarn(int intPatarn)
    {
        
        // A wrong tap is recorded here but not reported yet.
        if(intBDoorAarray[btnBDoorCount] != intPatarn)
        {
            isBDoorPatarn = false;
        }

        // Eighth tap with no mistakes: solved. For example, 0, 2, 1, 2, 1, 0, 0, 1 returns true
        // here before the count moves on.
        if (btnBDoorCount == intBDoorAarray.Length-1 && isBDoorPatarn)
        {
            return true;
        }

        //違ったら初期どうす
        btnBDoorCount++;

        // After eight taps with a mistake, input locks and resetBDoor clears the lamps 0.4 s
        // later.
        if (btnBDoorCount > intBDoorAarray.Length - 1)
        {
            btnBDoorCount = 0;
            isBtnBDoor = false;
            Invoke("resetBDoor", 0.4f);
        }
        return false;

        
    }

    private void delayBDoor()
    {
        // Solved door: cover sound, nav hidden, and the opened view 1.0 s later.
        SoundManager.Instance.PlayCoverOpenAudio();
        inVisibleBtn();
        Invoke("Btn_R03_BathroomDoor00_02", 1.0f);
    }

    public void Btn_R03_GoBathRoom()
    {
        // Flags first, then the fade with code 7, so the bath room takes over from roomObjects[3].
        isNextStage = true;
        isFloor05 = true;
        fadeInModule(FloorPanel05, 7);
    }

    //かなずち

    public void Btn_R05_Get_Hammer_00()
    {
        Btn_Get_Hammer_00.SetActive(false);
        Image_Get_Hammer_00.SetActive(false);
        getItem("Item_Hammer_00");
        hintManager.setHintCt(9);
    }

    public void Btn_R02_Sofa00_01()
    {
        // Sofa zooms open at depth 2: solved, hammer used, or plain, in that order.
        if (getBoolCheck("checkSofa")){
            fadeInModule(floor02Zoom03[0], 2);
        }
        else if (getBoolCheck("setHammer00")){
            fadeInModule(floor02Zoom02[1],2);
        }
        else
        {
            fadeInModule(floor02Zoom01[1], 2);
        }
    }

    public void Btn_R02_Sofa00_02()
    {
        // The hammer is not removed here; nextHammer removes it later, when it is combined with
        // the plate.
        if (itemManager.getSelectItemName() == "Item_Hammer_00")
        {
            setBoolCheck("setHammer00", true);
            hintManager.setHintCt(10);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Sofa00, 34);
        }
    }

    private void movie_Movie_Sofa00()
    {
        SoundManager.Instance.PlayKugiNuki();
        fadeInModule(Movie_Sofa01, 35);
    }

    private void endMovie_Sofa00()
    {
        Movie_Sofa00.SetActive(false);
        Movie_Sofa01.SetActive(false);
        Movie_Panel.SetActive(false);
        // After the nail-pulling movie, the depth 2 sofa view is replaced with code 10.
        fadeInModule(floor02Zoom02[1], 10);
    }

    //絵合わせ
    
    public void Btn_R02_SofaAlpha00(int btnNum)
    {if (!getBoolCheck("checkSofa"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            // Ignored once checkSofa is saved; otherwise the dial steps and all three dials are
            // checked.
            intSofaCt[btnNum] = countSofaNum(btnNum, intSofaCt[btnNum]);

            if (checkArrayNum(intSofaCt, intSofaAnsCt))
            {
                setBoolCheck("checkSofa", true);
                inVisibleBtn();
                Invoke("nextSofa", 0.5f);
            }
        }
    }


    private int countSofaNum(int btnNum, int tarCt)
    {
        tarCt++;
        // Values run 0 to 6 and wrap; SetNativeSize follows the sprite change so the image takes
        // each sprite's own size.
        if (tarCt > 6)
        {
            tarCt = 0;
        }
        Image_Sofa[btnNum].GetComponent<Image>().sprite = Sp_Sofa_Num[tarCt];
        Image_Sofa[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    private void nextSofa()
    {
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R02_Sofa00_03", 1.0f);
    }

    public void Btn_R02_Sofa00_03()
    {
        // Replaces the depth 2 sofa view with the solved one.
        fadeInModule(floor02Zoom03[0], 10);
    }

    public void Btn_R02_Get_Handle_00()
    {
        Btn_Get_Handle_00.SetActive(false);
        Image_Get_Handle_00.SetActive(false);
        getItem("Item_Handle_00");
        // Hint 12 is set when the second of handle and plate is taken, in either order.
        if (getBoolCheck("Item_Plate_00")){
            hintManager.setHintCt(12);
        }
    }

    public void Btn_R02_Get_Plate_00()
    {
        Btn_Get_Plate_00.SetActive(false);
        Image_Get_Plate_00.SetActive(false);
        getItem("Item_Plate_00");
        if (getBoolCheck("Item_Handle_00"))
        {
            hintManager.setHintCt(12);
        }
    }

    public void Btn_Item_Hammer_00()
    {
        // Combining works from either item's button, plate selected with the hammer pressed or the
        // reverse; isHammerPlate stops it happening twice.
        if (itemManager.getSelectItemName() == "Item_Plate_00" && !getBoolCheck("isHammerPlate"))
        {
            SoundManager.Instance.PlaySwitchOn();
            setBoolCheck("isHammerPlate", true);
            

            nextHammer();

        }
    }

    public void Btn_Item_Plate_00()
    {
        if (itemManager.getSelectItemName() == "Item_Hammer_00" && !getBoolCheck("isHammerPlate"))
        {
            SoundManager.Instance.PlaySwitchOn();
            setBoolCheck("isHammerPlate", true);

            nextHammer();
        }
    }

    private void nextHammer()
    {
        // Both items leave the list before the 14, 15 movie, which ends in endMovie_Plate giving
        // the cutter. Hint 16 is set only when the material is already on the table.
        itemManager.closeItemPanel();
        delItem("Item_Plate_00");
        delItem("Item_Hammer_00");
        Movie_Panel.SetActive(true);
        fadeInModule(Movie_Plate00, 14);
        if (getBoolCheck("setMaterial00"))
        {
            hintManager.setHintCt(16);
        }
    }

    private void movie_Movie_Plate00()
    {
        SoundManager.Instance.PlayHammer();
        fadeInModule(Movie_Plate01, 15);
    }

    private void endMovie_Plate()
    {
        Movie_Plate00.SetActive(false);
        Movie_Plate01.SetActive(false);
        Movie_Panel.SetActive(false);
        getItem("Item_Cutter_00");
        itemManager.visibleItemPanel("Item_Cutter_00");
        visibleBtn();
    }

    //お風呂
    public void Btn_R05_BathTab00_00()
    {
        // Bath tub: solved, handle fitted, or empty, in that order.
        if (getBoolCheck("checkBathTab")){
            fadeInModule(floor05Zoom02[0],1);
        }
        else if (getBoolCheck("setHandle00")){
            fadeInModule(floor05Zoom01[0],1);
        }
        else
        {
            fadeInModule(floor05Zoom00[1], 1);
        }
    }

    public void Btn_R05_BathTab00_01()
    {
        // Fitting the handle sets hint 13 and replaces the view with code 9.
        if (itemManager.getSelectItemName() == "Item_Handle_00")
        {
            delItem("Item_Handle_00");
            setBoolCheck("setHandle00", true);
            SoundManager.Instance.PlayPutCupAudio();
            hintManager.setHintCt(13);
            fadeInModule(floor05Zoom01[0], 9);
        }
    }

    public void Btn_R05_BathTab00_02()
    {
        // Sets the filled-room sprite and replaces the tub view with the solved one.
        FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;
        fadeInModule(floor05Zoom02[0],9);
    }

    public void Btn_R05_RestBathTab00()
    {
        SoundManager.Instance.PlayPushButtonAudio();
        resetBathTab();
    }

    public void Btn_R05_BathTabBtn00(int btnNum)
    {
        // Same sequence rules as the bathroom door, with nine taps of 0 or 1; for example 1, 1, 0,
        // 1, 0, 1, 0, 0, 1 solves it.
        if (!getBoolCheck("checkBathTab") && isBtnBathTab)
        {
            Image_BathCt[btnBathTabCount].SetActive(true);
            SoundManager.Instance.PlayJaguchi();
            if (checkBathTabPatarn(intPatarn: btnNum))
            {
                inVisibleBtn();
                setBoolCheck("checkBathTab", true);
                Invoke("delayBathTab", 0.2f);
            }
        }
    }

     public void resetBathTab()
    {
        //初期化
        for (int num = 0; num < Image_BathCt.Length; num++)
        {
            Image_BathCt[num].SetActive(false);
        }
        btnBathTabCount = 0;
        isBathTabPatarn = true;
        isBtnBathTab = true;
    }

    //数列比較
    private bool checkBathTabPatarn(int intPatarn)
    {

        // A mistake is recorded and judged after the ninth tap, where count 8 equals Length − 1.
        if (intBathTabAarray[btnBathTabCount] != intPatarn)
        {
            isBathTabPatarn = false;
        }

        if (btnBathTabCount == intBathTabAarray.Length - 1 && isBathTabPatarn)
        {
            return true;
        }

        //違ったら初期どうす
        btnBathTabCount++;

        if (btnBathTabCount > intBathTabAarray.Length - 1)
        {
            btnBathTabCount = 0;
            isBtnBathTab = false;
            Invoke("resetBathTab", 0.4f);
        }
        return false;


    }


    private void delayBathTab()
    {
        // Solved tub: the pouring sound starts before movie 36, 37, and endMovie_BathTab00 stops
        // it.
        SoundManager.Instance.PlayOyuSosogu();
        Movie_Panel.SetActive(true);
        fadeInModule(Movie_BathTab00, 36);
    }

    private void movie_Movie_BathTab00()
    {
        fadeInModule(Movie_BathTab01, 37);
    }

    private void endMovie_BathTab00()
    {
        SoundManager.Instance.StopOyuSosogu();
        Movie_BathTab00.SetActive(false);
        Movie_BathTab01.SetActive(false);
        Movie_Panel.SetActive(false);
        // The room sprite changes at the end of the movie, the same change saveLoad makes on later
        // starts.
        FloorPanel05.GetComponent<Image>().sprite = sp_Room05_01;
        fadeInModule(floor05Zoom02[0], 9);
    

    }

    //小さいカギ

    public void Btn_R05_Get_SmallKey_00()
    {
        Btn_Get_SmallKey_00.SetActive(false);
        Image_Get_SmallKey_00.SetActive(false);
        getItem("Item_SmallKey_00");
        hintManager.setHintCt(14);
    }

    public void Btn_R05_Mirror00_00()
    {
        // The mirror view changes once the tub is solved.
        if (getBoolCheck("checkBathTab")){
            fadeInModule(floor05Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor05Zoom00[3], 1);
        }
    }

    public void Btn_R04_Refrigerator00_01()
    {
        // Fridge door at depth 2: solved, key fitted, or locked.
        if(getBoolCheck("checkRefrige"))
        {
            fadeInModule(floor04Zoom03[0], 2);
        }
        else if (getBoolCheck("setSmallKey00"))
        {
            fadeInModule(floor04Zoom02[1], 2);
        }
        else
        {
            fadeInModule(floor04Zoom01[2], 2);
        }

    }

    public void Btn_R04_Refrigerator00_02()
    {
        // Fitting the small key: after 1.2 s DelaySetSmallKey replaces the depth 2 view with code
        // 10.
        if(itemManager.getSelectItemName() == "Item_SmallKey_00")
        {
            delItem("Item_SmallKey_00");
            setBoolCheck("setSmallKey00", true);
            hintManager.setHintCt(15);
            Set_SmallKey_00.SetActive(true);
            SoundManager.Instance.PlayPutCrayon();
            Invoke("DelaySetSmallKey", 1.2f);

        }
    }
    private void DelaySetSmallKey()
    {
        fadeInModule(floor04Zoom02[1], 10);
    }

    public void Btn_R04_Refrigerator00_03()
    {
        fadeInModule(floor04Zoom03[0], 10);
    }

    public void Btn_R04_RefrigeNum00(int btnNum)
    {
        if (!getBoolCheck("checkRefrige"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            // Ignored once checkRefrige is saved; a solve opens the door 0.5 s plus 1.0 s later.
            intRefrigeCt[btnNum] = countRefrigeNum(btnNum, intRefrigeCt[btnNum]);

            if (checkArrayNum(intRefrigeCt, intRefrigeAnsCt))
            {
                setBoolCheck("checkRefrige", true);
                inVisibleBtn();
                Invoke("nextRefrige", 0.5f);
            }
        }
    }

    private int countRefrigeNum(int btnNum, int tarCt)
    {
        tarCt++;
        // Values run 0 to 9 and wrap, so Sp_Refrige_Num needs ten sprites.
        if (tarCt > 9)
        {
            tarCt = 0;
        }
        Image_Refrige[btnNum].GetComponent<Image>().sprite = Sp_Refrige_Num[tarCt];
        Image_Refrige[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    private void nextRefrige()
    {
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R04_Refrigerator00_03", 1.0f);
    }

    public void Btn_R04_Get_Lemon_00()
    {
        Btn_Get_Lemon_00.SetActive(false);
        Image_Get_Lemon_00.SetActive(false);
        getItem("Item_Lemon_00");
        // Hint 16 is set once both lemon and material are held, in either order.
        if (getBoolCheck("Item_Material_00"))
        {
            hintManager.setHintCt(16);
        }
            
    }
    public void Btn_R04_Get_Material_00()
    {
        Btn_Get_Material_00.SetActive(false);
        Image_Get_Material_00.SetActive(false);
        getItem("Item_Material_00");
        if (getBoolCheck("Item_Lemon_00"))
        {
            hintManager.setHintCt(16);
        }
            

    }
    //作業台
    public void Btn_R04_Table00_00()
    {
        // Table: cutter used, material placed, or empty.
        if (getBoolCheck("setCutter00"))
        {
            fadeInModule(floor04Zoom02[2], 1);
        }
        else if (getBoolCheck("setMaterial00"))
        {
            fadeInModule(floor04Zoom01[3], 1);
        }
        else {
            fadeInModule(floor04Zoom00[5], 1);
        }
    }

    public void Btn_R04_Table00_01()
    {
        // Placing the material plays movie 16, 17; hint 11 is set if the hammer and plate have not
        // been combined yet.
        if (itemManager.getSelectItemName() == "Item_Material_00")
        {
            delItem("Item_Material_00");
            setBoolCheck("setMaterial00", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Material00, 16);
            if (!getBoolCheck("isHammerPlate")){
                hintManager.setHintCt(11);

            }
        }
    }

    private void movie_Movie_Material00()
    {
        SoundManager.Instance.PlayWindowKnock();
        fadeInModule(Movie_Material01, 17);
        
    }

    private void endMovie_Material()
    {
        Movie_Material00.SetActive(false);
        Movie_Material01.SetActive(false);
        Movie_Panel.SetActive(false);
        fadeInModule(floor04Zoom01[3], 9);
    }

    public void Btn_R04_Table00_02()
    {
        // Using the cutter replaces the table view with the cut view.
        if (itemManager.getSelectItemName() == "Item_Cutter_00")
        {
            delItem("Item_Cutter_00");
            setBoolCheck("setCutter00", true);
            fadeInModule(floor04Zoom02[2],9);

        }
    }

    public void Btn_R04_Get_CutMaterial_00()
    {
        // Taking the cut material sets hint 17 and shows it in the item panel; delayGetCut does
        // the same for fade code 18.
        Image_Get_CutMaterial_00.SetActive(false);
        Btn_Get_CutMaterial_00.SetActive(false);
        hintManager.setHintCt(17);
        getItem("Item_CutMaterial_00");
        itemManager.visibleItemPanel("Item_CutMaterial_00");

    }

    private void delayGetCut()
    {
        hintManager.setHintCt(17);
        getItem("Item_CutMaterial_00");
        itemManager.visibleItemPanel("Item_CutMaterial_00");
    }

    //オーブン
    public void Btn_R04_Oven00_00()
    {
        // Oven: knobs solved, material in, or empty.
        if (getBoolCheck("isOkKnob"))
        {
            fadeInModule(floor04Zoom02[0], 1);
        }
        else if (getBoolCheck("setCutMaterial00"))
        {
            fadeInModule(floor04Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor04Zoom00[3], 1);
        }
    }

    public void Btn_R04_Oven00_01()
    {
        // Putting the cut material in shows it for 1.2 s, then DelayCutMaterial replaces the view.
        if (itemManager.getSelectItemName() == "Item_CutMaterial_00")
        {
            delItem("Item_CutMaterial_00");
            setBoolCheck("setCutMaterial00", true);
            hintManager.setHintCt(18);
            Set_CutMaterial_00.SetActive(true);
            Invoke("DelayCutMaterial", 1.2f);
            

        }
    }

    private void DelayCutMaterial()
    {
        fadeInModule(floor04Zoom01[1], 9);
    }

    public void Btn_R04_OvenKnob(int btnNum)
    {
        if (!getBoolCheck("isOkKnob"))
        {
            SoundManager.Instance.PlayKnobAudio();
            // The count runs 0 to 7 and wraps, so the count and the angle repeat together.
            intKnobCt[btnNum] = intKnobCt[btnNum] + 1;
            if (intKnobCt[btnNum] > 7)
            {
                intKnobCt[btnNum] = 0;
            }

            // Each press turns the image 45 degrees clockwise from its current angle. Two presses
            // on knob 0 give count 2 and −90 degrees, matching intKnobAnsCt[0].
            float tmpZ = Image_Knob[btnNum].transform.eulerAngles.z;
            Vector3 rotateValue = new Vector3(0, 0, tmpZ - 45);
            Debug.Log("btnNum:" + btnNum);
            Image_Knob[btnNum].transform.eulerAngles = rotateValue;

            // Solved: the back button is hidden along with nav, and the open oven replaces the
            // view after 0.8 s.
            if (checkArrayNum(intKnobCt, intKnobAnsCt)){
                setBoolCheck("isOkKnob", true);
                SoundManager.Instance.PlayCoverOpenAudio();
                zoomDBtn.SetActive(false);
                inVisibleBtn();
                Invoke("Btn_R04_Oven00_02", 0.8f);
            }
        }
    }



    

    public void Btn_R04_Oven00_02()
    {

        fadeInModule(floor04Zoom02[0], 9);
    }
    //きりわり

    public void Btn_R04_Get_Cookie_00()
    {
        Btn_Get_Cookie_00.SetActive(false);
        Image_Get_Cookie_00.SetActive(false);
        getItem("Item_Cookie_00");
        hintManager.setHintCt(19);
    }

    public void Btn_R01_Pig00_00()
    {
        // Pig: cookie given, or not.
        if (getBoolCheck("setCookie00"))
        {
            fadeInModule(floor01Zoom01[2], 1);
        }
        else
        {
            fadeInModule(floor01Zoom00[4], 1);
        }
    }

    public void Btn_R01_Pig00_01()
    {
        // Feeding the cookie changes the Room01 sprite at once and plays movie 19, 20, 21.
        if (itemManager.getSelectItemName() == "Item_Cookie_00")
        {
            delItem("Item_Cookie_00");
            setBoolCheck("setCookie00", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Pig00, 19);
            roomObjects[1].GetComponent<Image>().sprite = sp_Room01_02;
        }
    }

    private void movieMovie_Pig00()
    {
        fadeInModule(Movie_Pig01, 20);
    }

    private void movieMovie_Pig01()
    {
        fadeInModule(Movie_Pig02, 21);
    }

    private void nextPig()
    {
        Movie_Panel.SetActive(false);
        Movie_Pig00.SetActive(false);
        Movie_Pig01.SetActive(false);
        Movie_Pig02.SetActive(false);
        // The end of the pig movie gives the garden key, shows it, and replaces the pig view.
        getItem("Item_GardenKey_00");
        itemManager.visibleItemPanel("Item_GardenKey_00");
        fadeInModule(floor01Zoom01[2], 9);
        hintManager.setHintCt(20);
    }
    //庭園ドア
    public void Btn_R02_GardenDoor00_00()
    {
        // Garden door: solved, key fitted, or locked.
        if (getBoolCheck("checkGDoor"))
        {
            fadeInModule(floor02Zoom02[0],1);
        }
        else if (getBoolCheck("setGardenKey00"))
        {
            fadeInModule(floor02Zoom01[0],1);
        }
        else
        {
            fadeInModule(floor02Zoom00[1], 1);
        }
    }

    public void Btn_R02_GardenDoor00_01()
    {
        // Fitting the key shows it for 1.2 s before DelayGardenKey replaces the view.
        if(itemManager.getSelectItemName() == "Item_GardenKey_00")
        {
            delItem("Item_GardenKey_00");
            setBoolCheck("setGardenKey00", true);
            SoundManager.Instance.PlayPutCrayon();
            Set_GardenKey_00.SetActive(true);
            hintManager.setHintCt(21);
            Invoke("DelayGardenKey", 1.2f);
            
        }
    }

    private void DelayGardenKey()
    {
        fadeInModule(floor02Zoom01[0], 9);
    }

    public void Btn_R02_GDoorAlpha00(int btnNum)
    {
        if (!getBoolCheck("checkGDoor"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            // Seven dials from 0 to 6; a solve sets hint 22 and opens the door 0.5 s plus 1.0 s
            // later.
            intGDoorCt[btnNum] = countGDoorNum(btnNum, intGDoorCt[btnNum]);

            if (checkArrayNum(intGDoorCt, intGDoorAnsCt))
            {
                setBoolCheck("checkGDoor", true);
                inVisibleBtn();
                hintManager.setHintCt(22);
                Invoke("nextGDoor", 0.5f);
            }
        }
    }

    private int countGDoorNum(int btnNum, int tarCt)
    {
        tarCt++;
        if (tarCt > 6)
        {
            tarCt = 0;
        }
        Image_GDoor[btnNum].GetComponent<Image>().sprite = Sp_GDoor_Num[tarCt];
        Image_GDoor[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    private void nextGDoor()
    {
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R02_GardenDoor00_02", 1.0f);
    }

    public void Btn_R02_GardenDoor00_02()
    {
        SoundManager.Instance.PlayLocker();
        fadeInModule(floor02Zoom02[0], 9);
    }

    public void Btn_R02_GoGarden()
    {
        // Flags before the fade, so code 8 and visibleBtn see floor 06.
        isNextStage = true;
        isFloor06 = true;
        fadeInModule(FloorPanel06, 8);
    }

    //箱ソフ

    public void Btn_R06_Box00_00()
    {
        // Box: solved or locked.
        if (getBoolCheck("checkBox")){
            fadeInModule(floor06Zoom01[0], 1);
        }
        else
        {
            fadeInModule(floor06Zoom00[0], 1);
        }
    }

    public void Btn_R06_Box00_01()
    {
        fadeInModule(floor06Zoom01[0], 9);
    }

    public void Btn_R06_BoxNum00(int btnNum)
    {
        if (!getBoolCheck("checkBox"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            // Twelve switches cycling 0 to 2; a solve opens the box 0.5 s plus 1.0 s later.
            intBoxCt[btnNum] = countBoxNum(btnNum, intBoxCt[btnNum]);

            if (checkArrayNum(intBoxCt,intBoxAnsCt))
            {
                setBoolCheck("checkBox", true);
                inVisibleBtn();
                Invoke("nextBox", 0.5f);
            }
        }
    }

    private int countBoxNum(int btnNum,int tarCt)
    {
        tarCt++;
        if (tarCt > 2)
        {
            tarCt = 0;
        }
        Image_Box[btnNum].GetComponent<Image>().sprite = Sp_Box_Num[tarCt];
            return tarCt;
    }

    private void nextBox()
    {
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R06_Box00_01", 1.0f);
    }

    public void Btn_R06_Get_Soap_00()
    {
        Btn_Get_Soap_00.SetActive(false);
        Image_Get_Soap_00.SetActive(false);
        getItem("Item_Soap_00");
        hintManager.setHintCt(23);
    }

    public void Btn_R00_SoapBox00_00()
    {
        // Soap box: solved, soap placed, or empty.
        if (getBoolCheck("isSoapOK")){
            fadeInModule(floor00Zoom02[0], 1);
        }
        else if (getBoolCheck("setSoap00")){
            fadeInModule(floor00Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor00Zoom00[4], 1);
        }
    }

    public void Btn_R00_SoapBox00_01()
    {
        if (itemManager.getSelectItemName() == "Item_Soap_00")
        {
            delItem("Item_Soap_00");
            setBoolCheck("setSoap00", true);
            SoundManager.Instance.PlayPutCupAudio();
            fadeInModule(floor00Zoom01[1], 9);
        }
    }

    public void Btn_R00_SoapBox00_02()
    {
        fadeInModule(floor00Zoom02[0], 9);
    }

    public void Btn_R00_Soap(int btnNum)
    {
        // Two-tap swap. From {0, 1, 2, 3, 4}, tapping slot 0 lifts soap 0, and tapping slot 4 next
        // gives {4, 1, 2, 3, 0}: soap 4 goes to soap 0's x at the saved height, and soap 0 goes
        // where soap 4 was. Tapping the lifted slot again lowers it.
        int soapNum = btnSoapPatarn[btnNum];
        switch (nowSoapState)
        {
            case SoapState.NORMAL:
                // The height is saved before lifting so the soap can go back down.
                backPos = SoapArray[soapNum].transform.position.y;
                SoapArray[soapNum].transform.position = new Vector2(SoapArray[soapNum].transform.position.x, upTarPosObj00.transform.position.y);
                nowSoapState = SoapState.UP;
                selectSoapNum = soapNum;
                beforeBtnNum = btnNum;
                break;


            case SoapState.UP:
                SoundManager.Instance.PlayPutCupAudio();
                if (soapNum == selectSoapNum)
                {
                    //下がる
                    SoapArray[soapNum].transform.position = new Vector2(SoapArray[soapNum].transform.position.x, backPos);
                }
                else
                {
                    //変更
                    float tmpX = SoapArray[soapNum].transform.position.x;
                    // The other soap goes to the lifted soap's original height, and the lifted
                    // soap goes to the other's current position.
                    float tmpY = SoapArray[soapNum].transform.position.y;
                    SoapArray[soapNum].transform.position = new Vector2(SoapArray[selectSoapNum].transform.position.x, backPos);
                    SoapArray[selectSoapNum].transform.position = new Vector2(tmpX, tmpY);
                    btnSoapPatarn[btnNum] = selectSoapNum;
                    btnSoapPatarn[beforeBtnNum] = soapNum;
                }
                
                // The state resets before the check, so a solve leaves no soap marked as lifted.
                nowSoapState = SoapState.NORMAL;
                selectSoapNum = 99;
                beforeBtnNum = 99;
                // Checked after the second tap, so the order is judged with no soap lifted.
                if (checkArrayNum(btnSoapPatarn, btnSoapAnsPatarn))
                {
                    SoundManager.Instance.PlayCoverOpenAudio();
                    setBoolCheck("isSoapOK", true);
                    inVisibleBtn();
                    Invoke("Btn_R00_SoapBox00_02",1.2f);
                }
                break;

        }
    }

    public void Btn_R00_Get_TeaPot_00()
    {
        Btn_Get_TeaPot_00.SetActive(false);
        Image_Get_TeaPot_00.SetActive(false);
        getItem("Item_TeaPot_00");
        hintManager.setHintCt(24);
    }

    public void Btn_R04_Get_TeaPot_01()
    {
        // Using the teapot at the kettle removes the spot's button and plays movie 22, 23, which
        // ends in nextKettle giving the filled teapot.
        if (itemManager.getSelectItemName() == "Item_TeaPot_00")
        {
            delItem("Item_TeaPot_00");
            setBoolCheck("setTeaPot00", true);
            Btn_Get_TeaPot_01.SetActive(false);
            
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_Kettle00, 22);
        }
    }

    private void movieMovie_Kettle00()
    {
        SoundManager.Instance.PlayTeaSosogu();
        fadeInModule(Movie_Kettle01, 23);
    }

    private void nextKettle()
    {
        SoundManager.Instance.StopOyuSosogu();
        Movie_Panel.SetActive(false);
        Movie_Kettle00.SetActive(false);
        Movie_Kettle01.SetActive(false);

        getItem("Item_TeaPot_01");
        itemManager.visibleItemPanel("Item_TeaPot_01");
        visibleBtn();
        hintManager.setHintCt(25);
    }

    public void Btn_R06_TeaCup00_00()
    {
        // Tea cup: lemon added, tea poured, or empty.
        if (getBoolCheck("setLemon00")){
            fadeInModule(floor06Zoom02[1], 1);
        }
        else if (getBoolCheck("setTeaPot01"))
        {
            fadeInModule(floor06Zoom01[2], 1);
        }
        else
        {
            fadeInModule(floor06Zoom00[2], 1);
        }
    }

    public void Btn_R06_TeaCup00_01()
    {
        // Pouring the tea plays movie 24, 25, and nextTeaCup replaces the view.
        if (itemManager.getSelectItemName() == "Item_TeaPot_01")
        {
            delItem("Item_TeaPot_01");
            setBoolCheck("setTeaPot01", true);
            Movie_Panel.SetActive(true);
            fadeInModule(Movie_TeaCup00, 24);
        }
    }

    private void movieMovie_TeaCup00()
    {
        SoundManager.Instance.PlayTeaSosogu();
        fadeInModule(Movie_TeaCup01, 25);
    }

    private void nextTeaCup()
    {
        SoundManager.Instance.StopOyuSosogu();
        Movie_Panel.SetActive(false);
        Movie_TeaCup00.SetActive(false);
        Movie_TeaCup01.SetActive(false);
        fadeInModule(floor06Zoom01[2], 9);
    }

    public void Btn_R06_TeaCup00_02()
    {
        //レモンそそぐ
        if (itemManager.getSelectItemName() == "Item_Lemon_00")
        {
            delItem("Item_Lemon_00");
            setBoolCheck("setLemon00", true);
            // Code 39 replaces the depth 1 view, then starts the coin movie, which ends in
            // nextFlowerPotCoin restoring the buttons.
            fadeInModule(floor06Zoom02[1], 39);
        }
    }

    private void movieMovie_FlowerPotCoin00_next()
    {
        Movie_Panel.SetActive(true);
        fadeInModule(Movie_FlowerPotCoin00, 26);
    }
    private void movieMovie_FlowerPotCoin00()
    {
        fadeInModule(Movie_FlowerPotCoin01, 27);
    }

    private void nextFlowerPotCoin()
    {
        Movie_Panel.SetActive(false);
        Movie_FlowerPotCoin00.SetActive(false);
        Movie_FlowerPotCoin01.SetActive(false);
        visibleBtn();
    }

    //硬貨
    public void Btn_R01_Get_Coin_00()
    {
        Btn_Get_Coin_00.SetActive(false);
        Image_Get_Coin_00.SetActive(false);
        getItem("Item_Coin_00");
        hintManager.setHintCt(26);
    }

    public void Btn_R06_Machine00_00()
    {
        // Machine: solved, coin in, or empty.
        if (getBoolCheck("checkMachine")){
            fadeInModule(floor06Zoom02[0], 1);
        }
        else if (getBoolCheck("setCoin00")){
            fadeInModule(floor06Zoom01[1], 1);
        }
        else
        {
            fadeInModule(floor06Zoom00[1], 1);
        }
    }

    public void Btn_R06_Machine00_01()
    {
        // Inserting the coin sets hint 27 and replaces the view.
        if (itemManager.getSelectItemName() == "Item_Coin_00")
        {
            delItem("Item_Coin_00");
            setBoolCheck("setCoin00", true);
            hintManager.setHintCt(27);
            SoundManager.Instance.PlayCoinInsert();




            fadeInModule(floor06Zoom01[1], 9);
        }
    }

    public void Btn_R06_Machine00_02()
    {
        fadeInModule(floor06Zoom02[0], 9);
    }

    public void Btn_R06_MachineNum00(int btnNum)
    {
        if (!getBoolCheck("checkMachine"))
        {
            SoundManager.Instance.PlayPushButtonAudio();
            // Four dials from 0 to 9; a solve opens the machine 0.5 s plus 1.0 s later.
            intMachineCt[btnNum] = countMachineNum(btnNum, intMachineCt[btnNum]);

            if (checkArrayNum(intMachineCt, intMachineAnsCt))
            {
                setBoolCheck("checkMachine", true);
                inVisibleBtn();
                Invoke("nextMachine", 0.5f);
            }
        }
    }

    private int countMachineNum(int btnNum, int tarCt)
    {
        tarCt++;
        if (tarCt > 9)
        {
            tarCt = 0;
        }
        Image_Machine[btnNum].GetComponent<Image>().sprite = Sp_Machine_Num[tarCt];
        Image_Machine[btnNum].GetComponent<Image>().SetNativeSize();
        return tarCt;
    }

    private void nextMachine()
    {
        SoundManager.Instance.PlayCoverOpenAudio();
        Invoke("Btn_R06_Machine00_02", 1.0f);
    }


    //さいごのかぎ

    public void Btn_R06_Get_LastKey_00()
    {
        // The last key sets hint 28 before it is added.
        Btn_Get_LastKey_00.SetActive(false);
        Image_Get_LastKey_00.SetActive(false);
        hintManager.setHintCt(28);
        getItem("Item_LastKey_00");
    }


    //R005
    //窓


    public void Btn_R05_Window00_00()
    {
        // The newspaper sequence runs outside bonus mode; in bonus mode this button does nothing.
        if (PlayerPrefs.GetInt("BonusGame") != 1)
        {
            isNews = true;

            // The sequence restarts from the first step with Image_News 0 to 7 switched on. Then
            // the window opens with code 38, which calls R05_LightNews after 1.4 s.
            newsCt = 0;
            Image_News[0].SetActive(true);
            Image_News[1].SetActive(true);
            Image_News[2].SetActive(true);
            Image_News[3].SetActive(true);
            Image_News[4].SetActive(true);
            Image_News[5].SetActive(true);
            Image_News[6].SetActive(true);
            Image_News[7].SetActive(true);


            fadeInModule(floor05Zoom00[4], 38);
            
        }
        
    }

    public void R05_LightNews()
    {
        // Running fades are completed and the images cleared before the first fade starts.
        Image_News[0].GetComponent<CanvasGroup>().DOComplete();
        Image_News[1].GetComponent<CanvasGroup>().DOComplete();
        Image_News[2].GetComponent<CanvasGroup>().DOComplete();
        Image_News[3].GetComponent<CanvasGroup>().DOComplete();
        Image_News[4].GetComponent<CanvasGroup>().DOComplete();
        Image_News[5].GetComponent<CanvasGroup>().DOComplete();
        Image_News[6].GetComponent<CanvasGroup>().DOComplete();
        Image_News[7].GetComponent<CanvasGroup>().DOComplete();
        Image_News[0].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[1].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[2].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[3].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[4].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[5].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[6].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[7].GetComponent<CanvasGroup>().alpha = 0;
        // Starts at step newsCt.
        fadeNews(intNewsAarray[newsCt]);
    }

    private void fadeNews(int newsNum)
    {if (isNews)
        {
            // Each step fades one image in over 1.2 s, then nextNews moves on. The chain ends when
            // the step reaches intNewsAarray.Length, after about 10.8 s of fading for nine steps,
            // or earlier when isNews is cleared.
            if (newsNum < intNewsAarray.Length)
            {


                Image_News[intNewsAarray[newsNum]].GetComponent<CanvasGroup>().DOFade(1.6f, 1.2f).OnComplete(() =>
                {
                    nextNews(newsNum);
                });
            }
        }
        else
        {
            setComplate();
        }
    }

    private void fadeOutNews(int newsNum)
    {
        if (isNews)
        {
            Image_News[intNewsAarray[newsNum]].GetComponent<CanvasGroup>().DOFade(0, 0.6f).OnComplete(() =>
            {
                nextNews(newsNum);
            });
        }
        else
        {
            setComplate();
        }
    }

    private void setComplate()
    {
        
        // isNews is cleared before the tweens are completed, so a fade that finishes and reaches
        // nextNews stops the chain instead of starting the next image.
        isNews = false;
        Debug.Log("yobaretemasennkedo");
        Image_News[0].GetComponent<CanvasGroup>().DOComplete();
        Image_News[1].GetComponent<CanvasGroup>().DOComplete();
        Image_News[2].GetComponent<CanvasGroup>().DOComplete();
        Image_News[3].GetComponent<CanvasGroup>().DOComplete();
        Image_News[4].GetComponent<CanvasGroup>().DOComplete();
        Image_News[5].GetComponent<CanvasGroup>().DOComplete();
        Image_News[6].GetComponent<CanvasGroup>().DOComplete();
        Image_News[7].GetComponent<CanvasGroup>().DOComplete();
        Image_News[0].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[1].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[2].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[3].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[4].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[5].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[6].GetComponent<CanvasGroup>().alpha = 0;
        Image_News[7].GetComponent<CanvasGroup>().alpha = 0;
    }

    private void nextNews(int newsNum)
    {
        if (newsNum == 0)
        {

        }
        if (isNews)
        {
            // Moves to the next step; fadeNews stops once the step reaches the array length.
            newsNum++;
            fadeNews(newsNum);
        }
        else
        {
            setComplate();
        }
    }
}
