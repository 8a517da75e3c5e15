/*
 * Shows the player's item collection as a grid of icons and opens a detail window when an icon is
 * tapped. InstanceItemWindow rebuilds the grid in three steps: IconDell removes the old icons,
 * GetItemData fills haveItemData from PlayerPrefs, and GenerateItem creates one icon per ItemState
 * row, skipping indices 70 to 73 and 110. Update turns a short press on an ItemIcon-tagged
 * collider into a call to OpenItemDetealWindow, which opens only for items whose stored value is
 * not -1. openWindowFlg is shared by the open and close paths, so no second window opens while one
 * is showing.
 */
using UnityEngine;

public class ItemWindowControler : MonoBehaviour
{
    public GameObject ItemObj;  //アイテム生成用オブジェクト
    public GameObject Grid; //アイテムの親になるグリッドオブジェクト

    public Camera cam;     //メインカメラ
    public GameObject ItemDetealWindow;    //アイテムの詳細ウインドウ

    /// <summary>
    /// Indexed by item number and sized to ItemState's first dimension in InstanceItemWindow; -1
    /// means no saved key. It must be allocated before GetItemData, GenerateItem or
    /// OpenItemDetealWindow run.
    /// </summary>
    int[] haveItemData; //haveitem を入れておく配列
    int ContinueCount = 0;    //生成するアイテムの開始カウント（ドロップアイテムは除外するため）
    /// <summary>
    /// True from the first frame the button is down until the release frame, so the raycast below
    /// happens once per press.
    /// </summary>
    bool activeFlg = false;   //クリックフラグ

    RaycastHit hit;       //Rayで利用
    GameObject targetGameObject;    //Rayで当たった先のオブジェクト
    /// <summary>
    /// tapAddTime adds Time.deltaTime only while an ItemIcon is held, and a release counts as a tap
    /// only while the sum is below tapTime. At 60 frames per second each frame adds about 0.0167,
    /// so about nine held frames after the first reach 0.15 and the press no longer opens anything.
    /// </summary>
    float tapAddTime = 0.0f;      //タップ時間の長さを図るための変数
    float tapTime = 0.15f;         //タップ時間の設定

    public BoxCollider BackBraundCollider = null;   //ウインドウを開く時に使用不可にするバックラウンドコライダー

    bool openWindowFlg = false;   //詳細ウインドウが開いて入る時のフラグ
    bool contractFlg = false;

    public GameObject homeObj;
    public GameObject	ItemWindowPanel;    /** 開く／閉じるをするウインドウ */

    public SoundController soundController;     //音を鳴らすためのスクリプト
    public GameObject EffectCamera = null;    //エフェクト用カメラ
    public GameObject soundButton;      //画面右上にあるboolean型のSoundButtonで管理するエフェクトをそのまま使うボタン

    /// <summary>
    /// Filled only on the first frame of a press; tchMovePos keeps its vertical delta for the check
    /// at release.
    /// </summary>
    private Touch tch = new Touch();	//接触情報退避用
    private float tchMovePos = 0.0f;	//移動位置

    int itemId;

    void Update()
    {
        //マウスボタンを押し続けた場合
        if (Input.GetMouseButton(0))
        {
            //押された始めのフレームの時だけRayを飛ばす（つまり、クリックされ続けている間は続けてRayを飛ばさないという処理）
            if (activeFlg == false)
            {
                activeFlg = true;
                Ray ray = cam.ScreenPointToRay(Input.mousePosition);
                // With no touches a default Touch is used, whose deltaPosition is zero, so the
                // check at release always passes for mouse input.
                tch = Input.touchCount > 0 ? Input.GetTouch(0) : new Touch();
                tchMovePos = tch.deltaPosition.y;
                //もしRayに当たったら・・・
                if (Physics.Raycast(ray, out hit, 1000))
                {
                    //Rayが当たったオブジェクトの情報を格納
                    targetGameObject = hit.collider.gameObject;
                }
            }
            else
            {
                //もしオブジェクトにRayが当たっていたら＆当たっていたのがゲームオブジェクトだったら
                if (targetGameObject != null)
                {
                    //もし当たっていたのがゲームオブジェクトだったら・・・
                    if (targetGameObject.tag == "ItemIcon")
                    {
                        //クリックした時間を足す（クリックした時間か、動いた距離を計って、クリックとスワイプを分ける）
                        tapAddTime = tapAddTime + Time.deltaTime;
                    }
                }
            }
            //マウスボタンから指を離したとき・・・
        }
        else if (activeFlg == true)
        {
            //もしRayが当たったオブジェクトが存在するなら・・・
            if (targetGameObject != null)
            {
                // A release counts as a tap only if the vertical movement recorded at press was
                // under 2.
                if (tchMovePos < 2.0f)
                {
                    //もしRayが当たったオブジェクトのTagが["ItemIcon"]で設定されていたら
                    if (targetGameObject.tag == "ItemIcon")
                    {
                        //もしClickするまでの時間がtapTimeを下回っていたら・・・
                        if (tapAddTime < tapTime)
                        {
                            // Blocks a second open while the detail window is up; only
                            // DoCloseWindow or CloseMissonWindow clears this flag.
                            if (openWindowFlg == false)
                            {
                                //当たったオブジェクトのアイテムIDを取得
                                itemId = targetGameObject.GetComponent<ItemIcon>().itemId;
                                //アイコンのアニメーションを再生
                                targetGameObject.GetComponent<Animation>().Play();
                                //アイテム詳細ウインドウのオープン用関数呼び出し
                                soundController.SoundPlay(16);
                                // The icon animation and sound play on every tap, but the window
                                // opens only if the item has a saved entry.
                                OpenItemDetealWindow(itemId);
                            }
                        }
                    }
                }
            }

            //各フラグなどをリセット
            activeFlg = false;
            // Reset on every release, whether or not a tap was recognised, so the next press
            // starts timing from zero.
            tapAddTime = 0.0f;
            targetGameObject = null;
        }
    }

    //ItemObjのアイテムを配置する
    void GenerateItem()
    {
        //生成するアイテムの数を取得する変数を初期化
        int GenerateItemCount = 0;

        //haveItemを取得するまでその数の配列を作成し、ドロップアイテムの最大数をスタートポイントとしてループを回す
        for (int i = ContinueCount; i < DropItemData.ItemState.GetLength(0); i++)
        {
            //配列位置が70から73・110までの間はドロップアイテムのため生成しない
            if (i != 70 && i != 71 && i != 72 && i != 73 && i!= 110)
            {
                //指定位置にアイテム画像を作成
                GameObject ItemIcon = Instantiate(ItemObj, Grid.transform.position, ItemObj.transform.rotation) as GameObject;

                //子オブジェクトをグリッドオブジェクトの配下に置く
                ItemIcon.transform.parent = Grid.transform;

                //子オブジェクトのサイズをに設定
                ItemIcon.transform.localScale = new Vector3(1, 1, 1);

                //子アイテムにアイテムIDとそのアイテムをどれだけもっているかを示す値を送る
                ItemIcon.GetComponent<global::ItemIcon>().GetHaveData(i, haveItemData[i]);

                //生成数をプラスする
                GenerateItemCount++;
            }
        }

        // Switched on only after the loop, once every new icon is already a child of Grid.
        Grid.GetComponent<UIGrid>().enabled = true;
    }

    //haveItemの値を取得する
    void GetItemData()
    {
        // Checks the keys "HaveItem0", "HaveItem1" and so on, one per ItemState row. A missing key
        // stores -1; any saved int, including 0, is kept as is.
        for (int i = 0; i < DropItemData.ItemState.GetLength(0); i++)
        {
            //アイテム用キーがあるかどうかをチェック
            if (PlayerPrefs.HasKey("HaveItem" + i))
            {
                //アイテムを持ったいるかどうかのフラグに、キーに保存されている保存データのIntの値を入れる
                haveItemData[i] = PlayerPrefs.GetInt("HaveItem" + i);
            }
            else
            {
                //キーがなかったら-1に
                haveItemData[i] = -1;
            }
        }
    }

    //アイテム詳細ウインドウを開く
    void OpenItemDetealWindow(int num)
    {
        //もしアイテムを一度でも所持しているなら・・・
        if (haveItemData[num] != -1)
        {
            //ウインドウを表示
            ItemDetealWindow.SetActive(true);

            //詳細ウインドウにアイテムIDを送る
            ItemDetealWindow.SendMessage("GetItemId", num);

            // Turned off so the background collider takes no raycast hits while the window is
            // open; only DoCloseWindow turns it back on.
            BackBraundCollider.enabled = false;

            openWindowFlg = true;
        }
    }

    //アイテム詳細ウインドウを閉じる
    public void CloseItemDetealWindow()
    {
        // Invoke finds DoCloseWindow by name, so renaming that method breaks closing without a
        // compile error. During the 0.1 second delay openWindowFlg is still true, so a tap cannot
        // reopen the window.
        Invoke("DoCloseWindow", 0.1f);
    }

    void DoCloseWindow()
    {
        ItemDetealWindow.SetActive(false);
        BackBraundCollider.enabled = true;
        openWindowFlg = false;
    }

    /// <summary>
    /// Leaves the item screen entirely: it shows the sound button and home object again, hides the
    /// item panel and detail window, and clears the global window flag. The effect camera comes
    /// back only when effects are not switched off.
    /// </summary>
    public void CloseMissonWindow()
    {
        soundButton.SetActive(true);
        GlobalParam.windowOpenFlg = false;
        homeObj.SetActive(true);
        ItemWindowPanel.SetActive(false);
        ItemDetealWindow.SetActive(false);
        openWindowFlg = false;
        if (GlobalParam.effectOffFlg == false)
        {
            EffectCamera.SetActive(true);
        }
    }

    /// <summary>
    /// The order matters: old icons are removed, then haveItemData is reallocated and filled from
    /// PlayerPrefs, and only then does GenerateItem hand each icon its stored value.
    /// </summary>
    void InstanceItemWindow()
    {
        IconDell();
        //haveItemDataに生成するアイテム数を取ってくる
        haveItemData = new int[DropItemData.ItemState.GetLength(0)];

        //haveItemDataの値を取得する
        GetItemData();

        //ItemObjのアイテムを配置する
        GenerateItem();
    }

    void IconDell()
    {
        // Called without arguments, GetComponentsInChildren collects only active ItemIcon objects
        // under Grid. Destroy removes them at the end of the frame, not at once.
        ItemIcon[] itemIconObjs = Grid.GetComponentsInChildren<ItemIcon>();

        foreach(ItemIcon itemIconobj in itemIconObjs){
            Destroy(itemIconobj.gameObject);
        }
    }
}
