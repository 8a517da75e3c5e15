/*
 * Loads saved progress from PlayerPrefs into GlobalParam, derives each party member's base stats
 * from level, and adds held-item bonuses on top to give FixState. GetPlayerState reads levels,
 * exp, gold and mission, then calls ItemStateAdd. ItemStateAdd rebuilds the item bonus tables from
 * scratch through AddItemState each time it runs. The save methods write levels, exp, gold and a
 * timestamp back.
 */
using UnityEngine;
using System;
using System.Text;

public class GetState : MonoBehaviour
{

    /// <summary>
    /// Summed item bonuses per party member for the four stat columns, rebuilt by ItemStateAdd.
    /// </summary>
    static int[,] addItemStates = new int[5, 4];
    /// <summary>
    /// Per-member multiplier on the first three item bonuses; it is 1 when no boost item is held.
    /// </summary>
    static float[] ItemBust = new float[5];


    /// <summary>
    /// Returns true when at least one member was loaded, that is, when partyNum is 1 or more.
    /// </summary>
    public static bool GetPlayerState()
    {
        bool getFlg = false;

        if (PlayerPrefs.HasKey("PartyNum"))
        {
            GlobalParam.partyNum      = PlayerPrefs.GetInt("PartyNum");
        }

        for (int i = 0; i < GlobalParam.partyNum; i++)
        {
            if (PlayerPrefs.HasKey("PlayerLevel" + i))
            {
                GlobalParam.PlayerLV[i]      = PlayerPrefs.GetInt("PlayerLevel" + i);
            }
            GlobalParam.playerSkillState[i] = 0;
            
            // The skill count is how many unlock levels in the member's PlayerGetSkillLevel row
            // are at or below the current level.
            for (int j = 0; j < PlayerData.PlayerGetSkillLevel.GetLength(1); j++)
            {
                if (GlobalParam.PlayerLV[i] >= PlayerData.PlayerGetSkillLevel[i, j])
                {
                    GlobalParam.playerSkillState[i]++;
                }
            }
        
            // Stats 0 to 2 grow as base × L² / 10 + base × (L + 1), so base 20 at level 5 gives 50
            // + 120 = 170. Column 3 keeps the base value unchanged.
            float levelFix = 10;
            GlobalParam.playerState[i, 0] = (long)(PlayerData.PlayerState[i, 0] * GlobalParam.PlayerLV[i] * GlobalParam.PlayerLV[i] / levelFix + PlayerData.PlayerState[i, 0] * (GlobalParam.PlayerLV[i] + 1));
            GlobalParam.playerState[i, 1] = (long)(PlayerData.PlayerState[i, 1] * GlobalParam.PlayerLV[i] * GlobalParam.PlayerLV[i] / levelFix + PlayerData.PlayerState[i, 1] * (GlobalParam.PlayerLV[i] + 1));
            GlobalParam.playerState[i, 2] = (long)(PlayerData.PlayerState[i, 2] * GlobalParam.PlayerLV[i] * GlobalParam.PlayerLV[i] / levelFix + PlayerData.PlayerState[i, 2] * (GlobalParam.PlayerLV[i] + 1));
            GlobalParam.playerState[i, 3] = (long)(PlayerData.PlayerState[i, 3]);

            getFlg = true;
        }

        if (PlayerPrefs.HasKey("HaveExp"))
        {
     
            // Exp and gold are stored as strings because they are long values; Convert.ToInt64
            // throws on text that is not a number. Negative exp is clamped to 0, but gold is not.
            String oldData      = PlayerPrefs.GetString("HaveExp");
            GlobalParam.HaveExp = Convert.ToInt64(oldData);
            
            if (GlobalParam.HaveExp < 0)
            {
                GlobalParam.HaveExp = 0;
            }

        }

        if (PlayerPrefs.HasKey("HaveGold"))
        {
            String oldData          = PlayerPrefs.GetString("HaveGold");
            GlobalParam.haveGold    = Convert.ToInt64(oldData);
        }

       

        if (PlayerPrefs.HasKey("CarrentMisson"))
        { 
            GlobalParam.MissionID = PlayerPrefs.GetInt("CarrentMisson");
            // Mission 33 turns on the special dungeon and restores its floor; any other mission
            // turns it off.
            if (GlobalParam.MissionID == 33)
            {
                GlobalParam.SPDansionFlg    = true;
                GlobalParam.SPDansionFloor  = PlayerPrefs.GetInt("SPDansionFloor");
            }
            else
            { 
                GlobalParam.SPDansionFlg = false;
            }
        }

        ItemStateAdd();
      
        return getFlg;
    }

    public static void ItemStateAdd()
    {

        // Clears the bonuses and resets the multipliers to 1, so repeated calls do not pile up.
        for (int i = 0; i < addItemStates.GetLength(0); i++)
        {
            addItemStates[i,0]  = 0;
            addItemStates[i,1]  = 0;
            addItemStates[i,2]  = 0;
            addItemStates[i, 3] = 0;
            ItemBust[i]         = 1;
        }

        // Length of the two-dimensional ItemState counts every cell, so this array is larger than
        // the item count. Only the first GetLength(0) entries are loaded, and index 105 + member
        // is read below.
        GlobalParam.HaveItem = new int[DropItemData.ItemState.Length];

        for (int i = 0; i < DropItemData.ItemState.GetLength(0); i++)
        {
            if (PlayerPrefs.HasKey("HaveItem" + i) )
            {
                GlobalParam.HaveItem[i] = PlayerPrefs.GetInt("HaveItem" + i);
                // Column 3 of the item row names the party member the item affects.
                AddItemState(DropItemData.ItemState[i,3], i);
            }
        }


        // FixState adds the multiplied bonus, truncated, to stats 0 to 2: 170 + 30 × 1.2 gives
        // 206. Column 3 is lowered by its bonus plus the count held of item 105 + member.
        for (int i = 0; i < GlobalParam.playerState.GetLength(0); i++)
        {
            GlobalParam.FixState[i,0] = (GlobalParam.playerState[i, 0] + (int)(addItemStates[i, 0] * ItemBust[i]) );
            GlobalParam.FixState[i,1] = (GlobalParam.playerState[i, 1] + (int)(addItemStates[i, 1] * ItemBust[i]) );
            GlobalParam.FixState[i,2] = (GlobalParam.playerState[i, 2] + (int)(addItemStates[i, 2] * ItemBust[i]) );
            GlobalParam.FixState[i,3] = (GlobalParam.playerState[i, 3] - (addItemStates[i, 3] + GlobalParam.HaveItem[105+i]));   
        }
    }

    /// <summary>
    /// Column 0 of the item row picks the effect and column 1 is its value per item held. Kinds 0
    /// to 3 add up across items. Kinds 5 to 9 overwrite, so the last matching item wins, and the
    /// global kinds 7 to 9 keep any earlier value when no such item is held. Unlisted kinds do
    /// nothing.
    /// </summary>
    private static void AddItemState(int targetId, int itemId)
    {
        switch (DropItemData.ItemState[itemId,0])
        {
            case 0:
                addItemStates[targetId,0]   += (DropItemData.ItemState[itemId,1] * GlobalParam.HaveItem[itemId] );
                break;
            case 1:
                addItemStates[targetId,1]   += (DropItemData.ItemState[itemId,1] * GlobalParam.HaveItem[itemId] );
                break;
            case 2:
                addItemStates[targetId,2]   += (DropItemData.ItemState[itemId,1] * GlobalParam.HaveItem[itemId] );
                break;
            case 3:
                addItemStates[targetId,3]   += DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId];
                break;
            case 5:
                GlobalParam.skillPowerUp[targetId]   = DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId];
                break;
            case 6:
                GlobalParam.skillParUp[targetId]    = DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId];
                break;
            case 7:
                GlobalParam.expUp   = (DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId]);
                break;
            case 8:
                GlobalParam.dropParUp       = (DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId]);
                break;
            case 9:
                GlobalParam.goldUp  = (DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId]);
                break;
            // Kind 10 sets the multiplier to 1 + value × count / 100, so value 10 with 2 held
            // gives 1.2.
            case 10:
                ItemBust[targetId]   = (DropItemData.ItemState[itemId, 1] * GlobalParam.HaveItem[itemId]) / 100f + 1;
                break;
        }

        
    }

    /// <summary>
    /// Writes every level slot, not just partyNum of them, and stores exp and gold as strings
    /// because PlayerPrefs ints are 32-bit. Always returns true; nothing here calls
    /// PlayerPrefs.Save.
    /// </summary>
    public static bool SavePlayerState()
    {
        bool saveFlg = true;
        for (int i = 0; i < GlobalParam.PlayerLV.GetLength(0); i++)
        {
            PlayerPrefs.SetInt("PlayerLevel" + i, GlobalParam.PlayerLV[i]);
        }

        PlayerPrefs.SetString("HaveExp", GlobalParam.HaveExp.ToString());

        PlayerPrefs.SetString("HaveGold", GlobalParam.haveGold.ToString());

        return saveFlg;
    }

    /// <summary>
    /// Stores the current local time in ticks as a string under ExpAddTime; always returns true.
    /// </summary>
    public static bool SaveTimeState()
    { 
        bool saveFlg = true;
        long saveTime = System.DateTime.Now.Ticks;

        PlayerPrefs.SetString("ExpAddTime", saveTime.ToString());


        return saveFlg;
    }

}
