/*
 * The plate that tells what a treasure chest held. GetITemId fills the item's name and icon, says
 * so when the item turned into gold because nine were already held, hides the plate for 10000 (an
 * empty chest), and hides it again after a moment, as CutInPlate does.
 */
using UnityEngine;

public class GetItemPlate : MonoBehaviour
{
    public UILabel  itemName;
    public UILabel  goldText;
    public UISprite itemIconSprite;

    public Font enFont;

    public UIAtlas  atlas;

    public void GetITemId(int itemID, bool changeGoldFlg)
    {
        //空の宝箱
        if (itemID == 10000)
        {
            gameObject.SetActive(false);
            return;
        }

        if (GlobalParam.langage == 0)
        {
            itemName.text = DropItemData.ItemNameJP[itemID];
        }
        else
        {
            itemName.trueTypeFont = enFont;
            itemName.text = DropItemData.ItemNameEn[itemID];
        }

        //9個以上持っているアイテムはゴールドに変わる
        if (changeGoldFlg)
        {
            if (GlobalParam.langage == 0)
            {
                goldText.text = DropItemData.ItemState[itemID, 2] + "Gに変わった";
            }
            else
            {
                goldText.trueTypeFont = enFont;
                goldText.text = "Turned into " + DropItemData.ItemState[itemID, 2] + "G";
            }
        }
        else
        {
            goldText.text = string.Empty;
        }

        string spriteName = "item_" + itemID.ToString();
        float  scale      = 4.5f;

        int h = atlas.GetSprite(spriteName).height;
        int w = atlas.GetSprite(spriteName).width;
        itemIconSprite.spriteName = spriteName;
        itemIconSprite.height = (int)(h * scale);
        itemIconSprite.width  = (int)(w * scale);

        Invoke("HidePlate", 1.5f);
    }

    void HidePlate()
    {
        gameObject.SetActive(false);
    }
}
