/*
 * One shop row: GetItemID fills the labels, icon and price for an item, and BuyItem spends gold,
 * saves the result and asks the shop controller to reply and rebuild every plate.
 */
using UnityEngine;

public class ShopItemPlate : MonoBehaviour {
	public UILabel itemName;
	public UILabel itemText;
	public UISprite itemSprite;
	public UILabel price;
	public Font enFont;
	public UIAtlas atlas;

	int itemId;
	int haveNum;
	int needGold;

	public void GetItemID(int _itemId)
	{
		itemId = _itemId;
		haveNum = PlayerPrefs.GetInt("HaveItem" + itemId);
		if (GlobalParam.langage == 0)
		{
			itemName.text = DropItemData.ItemNameJP[itemId];
		}
		else
		{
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

		// The price grows by 1.25 times the base per copy owned. With a base of 100 and 2 owned,
		// (2 * 1.25 + 1) * 100 = 350; an unsaved count reads 0, which gives the base price.
		needGold = (int)((haveNum * 1.25f + 1.0f) * DropItemData.ItemState[itemId,2]);//購入価格

		price.text = needGold + "G";

		string atlasStr = "item_" + itemId;//itemのatlerスプライト(アイコン画像)
		float scaleVal = 5f;

		int _height = atlas.GetSprite(atlasStr).height;
		int _width = atlas.GetSprite(atlasStr).width;

		itemSprite.spriteName = atlasStr;
		// Icons are drawn at five times their atlas size.
		itemSprite.height = (int)(_height * scaleVal);
		itemSprite.width = (int)(_width * scaleVal);
	}

	public void BuyItem()
	{
		if (GlobalParam.haveGold >= needGold)
		{
		
			GlobalParam.haveGold -= needGold;
			PlayerPrefs.SetString("HaveGold", GlobalParam.haveGold.ToString());
			// Items whose type column is 4 are not stored; their column 1 value is added to
			// HaveExp instead.
			if(DropItemData.ItemState[itemId, 0] != 4)
			{
				haveNum += 1;
				PlayerPrefs.SetInt("HaveItem" + itemId, haveNum);
				GetState.ItemStateAdd();
			}
			else
			{
				GlobalParam.HaveExp += DropItemData.ItemState[itemId, 1];
				PlayerPrefs.SetString("HaveExp", GlobalParam.HaveExp.ToString());
			}
			// Clearing the flag makes the shop rebuild every plate on its next Update, which is
			// how this plate's price gets recalculated.
			GlobalParam.ShopReroadFlg = false;
			GameObject.FindWithTag("GameController").SendMessage("Maidoari");
			PlayerPrefs.Save();
		}
		else
		{
			price.gameObject.GetComponent<Animation>().Stop();
			price.gameObject.GetComponent<Animation>().Play();
			GameObject.FindWithTag("GameController").SendMessage("NotBuy");
		}
	}
	
}
