/*
 * The Shop scene (its item plates come from the ShopItemPlate prefab), and Controls, a sample of
 * the widget helpers that no scene script names: a slider's percent label (GetSliderValue), the
 * theme colour from three sliders (SetThemeColor, GetThemeColor), a switch with its target
 * (ext_Switch and its two events), and DebugLangage.
 */
using UnityEngine;

public static partial class Scenes
{
    /// <summary>
    /// Shop has two music sources: the camera's, with bgm_shopcamera, and the controller's own,
    /// with bgm_shop; the controller is given both the camera and its source.
    /// </summary>
    static void Shop()
    {
        GameObject camera = MainCamera("bgm_shopcamera");
        GameObject root = Root();
        GameObject shopObj = Obj("ShopControoler", root);
        shopObj.tag = "GameController";
        shopObj.AddComponent<AudioSource>().clip = Clip("bgm_shop");
        ShopControoler shop = shopObj.AddComponent<ShopControoler>();
        shop.mainCamera = camera;
        shop.mainCameraAudio = camera.GetComponent<AudioSource>();
        shop.audioSoce = Clip("se_maidoari");
        // The shop's black fade starts inactive, like Main's.
        shop.blackFade = BlackFade(root);
        shop.trarderText = Label("trarderText", root, "");
        shop.trarderText.gameObject.AddComponent<Animation>();
        shop.haveGoldNum = Label("haveGoldNum", root, "");
        shop.Grid = Obj("Grid", root);
        shop.Grid.AddComponent<UIGrid>();
        // The "nothing for sale" label starts inactive.
        shop.itemNoneObj = Label("itemNoneObj", root, "売り物がないよ", "Nothing for sale", false).gameObject;
        shop.returnButton = Button("CloseShop", root, "戻る", "Back", On(shop, "CloseShop")).gameObject;

        // The plate prefab's BuyItem button calls the plate itself, which holds its own labels,
        // sprite, atlas and English font.
        GameObject plateObj = Host.Prefab(Sprite("ShopItemPlate", null, "Plate").gameObject);
        ShopItemPlate plate = plateObj.AddComponent<ShopItemPlate>();
        plate.itemName = Label("itemName", plateObj, "");
        plate.itemText = Label("itemText", plateObj, "");
        plate.itemSprite = Sprite("itemSprite", plateObj);
        plate.price = Label("price", plateObj, "");
        plate.price.gameObject.AddComponent<Animation>();
        plate.enFont = enFont;
        plate.atlas = atlas;
        Button("BuyItem", plateObj, "買う", "Buy", On(plate, "BuyItem"));
        shop.shopPlate = plateObj;
    }

    /// <summary>
    /// Controls has no camera; DebugLangage sits on the root.
    /// </summary>
    static void Controls()
    {
        GameObject root = Root();
        root.AddComponent<DebugLangage>();

        UISlider percent = Add<UISlider>("PercentSlider", root);
        // The slider's eventReceiver is the label object, which also carries GetSliderValue.
        percent.eventReceiver = Label("GetSliderValue", root, "100%").gameObject;
        percent.eventReceiver.AddComponent<GetSliderValue>();

        UISprite theme = Sprite("GetThemeColor", root, "Theme");
        theme.gameObject.AddComponent<GetThemeColor>();
        SetThemeColor setter = Add<SetThemeColor>("SetThemeColor", root);
        // Three sliders, SliderR, SliderG and SliderB, each call SetR, SetG or SetB on the one
        // SetThemeColor through onChange.
        foreach (string channel in new[] { "R", "G", "B" })
        {
            Add<UISlider>("Slider" + channel, root).onChange.Add(On(setter, "Set" + channel));
        }

        ext_Switch sw = Add<ext_Switch>("ext_Switch", root);
        sw.lbl_left = Label("lbl_left", sw.gameObject, "");
        sw.lbl_right = Label("lbl_right", sw.gameObject, "");
        GameObject thumb = Sprite("thumb", sw.gameObject, "Thumb").gameObject;
        thumb.AddComponent<ext_SwitchButtonEvent>();
        // The switch target is an inactive label under root, not under the switch; both switch
        // events sit on the thumb.
        thumb.AddComponent<ext_SwitchActivateEvent>().target = Label("target", root, "スイッチで表示", "Shown by the switch", false).gameObject;
    }
}
