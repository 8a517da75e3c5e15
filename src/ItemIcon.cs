/*
 * Sets up one inventory slot showing an item sprite with its held count, or a lock icon.
 */
using UnityEngine;

public class ItemIcon : MonoBehaviour
{

    public  int     itemId;

    public UILabel  haveNumLabel;
    public UISprite itenIcon;
    public UIAtlas  atlas;

    /// <summary>
    /// A haveNum of -1 marks a locked slot: lock sprite, empty label, and scale 2.15 with the width
    /// stretched a further 1.45, so a 20x20 lock becomes 62 wide and 43 high. Otherwise
    /// item_&lt;id&gt; is drawn at 4.5 times its size with the label showing x and the count.
    /// </summary>
    public void GetHaveData(int _itemID, int haveNum)
    {
        itemId = _itemID;

        string spriteName   = string.Empty;
        float  scale        = 0f;
        
        if (haveNum != -1)
        {
            spriteName  = "item_" + itemId.ToString();
            haveNumLabel.text = " x " + haveNum.ToString();
            scale       = 4.5f;
        }
        else
        {
            spriteName              = "ButtonIcons_Lock";
            haveNumLabel.text       = string.Empty;
            scale                   = 2.15f;
        }


        int h = atlas.GetSprite(spriteName).height;
        int w = atlas.GetSprite(spriteName).width;
        itenIcon.spriteName = spriteName;
        itenIcon.height     = (int)(h * scale);
        if (haveNum != -1)
        {
            itenIcon.width = (int)(w * scale);
        }
        else {
            itenIcon.width = (int)(w * scale *1.45f);
        }
    }
}
