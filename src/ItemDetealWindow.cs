/*
 * Fills an item detail popup: it replays the scale tween, sets name and description from the
 * Japanese or English item tables by GlobalParam.langage, and sizes the icon from its atlas
 * sprite.
 */
using UnityEngine;

public class ItemDetealWindow : MonoBehaviour
{
    public UILabel  itemName;
    public UILabel  itemText;
    public UISprite itemIconSprite;

    public Font enFont;

    public UIAtlas  atlas;

    /// <summary>
    /// English switches both labels to enFont, while the Japanese branch sets no font. The icon is
    /// drawn at 4.5 times its atlas size, so a 16x16 sprite becomes 72x72.
    /// </summary>
    void GetItemId(int itemId)
    {
        GetComponent<TweenScale>().ResetToBeginning();
        GetComponent<TweenScale>().enabled = true;

        if (GlobalParam.langage == 0)
        {
            itemName.text = DropItemData.ItemNameJP[itemId];
        }
        else {
            itemName.trueTypeFont = enFont;
            itemName.text = DropItemData.ItemNameEn[itemId];
        }

        if (GlobalParam.langage == 0)
        {
            itemText.text = DropItemData.ItemTextJP[itemId];
        }
        else
        {
            itemText.trueTypeFont = enFont;
            itemText.text = DropItemData.ItemTextEn[itemId];
        }

        string spriteName  = "item_" + itemId.ToString();
        float  scale       = 4.5f;

        int h = atlas.GetSprite(spriteName).height;
        int w = atlas.GetSprite(spriteName).width;
        itemIconSprite.spriteName = spriteName;
        itemIconSprite.height = (int)(h * scale);
        itemIconSprite.width  = (int)(w * scale);
    }
}
