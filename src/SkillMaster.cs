/*
 * Applies a battle skill chosen by ID. DoSkill reads the skill's row from PlayerData.SkillState,
 * and GetTarget fills the shared five-slot target array for the skill's targeting mode. The effect
 * routines then run once for each filled slot. The skill ID, acting character, side string and
 * targets all live in static fields that DoSkill sets before anything else runs, so the helpers
 * only make sense inside a DoSkill call. Target slots match the indices of
 * GlobalParam.LivePlayerObj and LiveEnemyObj. Display and damage go through BattleViewController
 * and BattleController, taken from the object tagged BattleController.
 */
using UnityEngine;

public class SkillMaster : MonoBehaviour
{

    /// <summary>
    /// Row of PlayerData.SkillState for the skill being applied; DoSkill sets it and every effect
    /// routine reads it.
    /// </summary>
    private static int skillID;
    /// <summary>
    /// Either "Player" or "Enemy", set by GetTarget from the skill's side column; every routine
    /// branches on it to choose the live-object array and controller type.
    /// </summary>
    private static string side;
    /// <summary>
    /// Slot of the acting character. It indexes LiveEnemyObj in the Player-side attack branch,
    /// LivePlayerObj in the Enemy-side one, the side's own array for self-targeting, and
    /// GlobalParam.skillPowerUp.
    /// </summary>
    private static int useCharacterID;

    private static BattleViewController battleViewController = null;
    /// <summary>
    /// DoSkill checks only this field to decide whether to look both controllers up again.
    /// </summary>
    private static BattleController battleController = null;

    //前衛，後衛，前衛と後衛
    private static GameObject[] target = new GameObject[5];

    //スクリプトの取得
    private static void InstanceCode()
    {
        // Both controllers come from the same tagged object; if no object carries the tag,
        // FindWithTag returns null and the GetComponent call throws.
        GameObject obj = GameObject.FindWithTag("BattleController");
        battleViewController = obj.GetComponent<BattleViewController>();
        battleController = obj.GetComponent<BattleController>();
    }

    //ターゲットの選定
    private static void GetTarget(int targetNum,int sideNum)
    {

        
        //ターゲットの初期化
        TargetClear();

        //スキルの使用者が誰かを設定．
        if (sideNum == 0) {

            // Any sideNum other than 0 counts as the enemy side.
            side = "Player";

        } else {

            side = "Enemy";

        }

        // targetNum is the skill's targeting mode: 0 is one target, 1 is everyone alive on the
        // side, 2 is the most hurt member and 3 is the user itself. Any other value leaves every
        // slot empty, so DoSkill applies nothing.
        switch (targetNum)
        {

            //単体攻撃
            case 0:

                //プレイヤーか敵かによって対象を絞る．
                if (side == "Player")
                {   
                    //敵がターゲットの中から誰を狙うか選択
                   int targetID =  EnemyTargetChoise();

                    // EnemyTargetChoise returns -1 only when no player slot is alive, and then no
                    // target is set.
                    if (targetID != -1)
                    {
                        target[targetID] = GlobalParam.LivePlayerObj[targetID];
                    }

                }
                else
                {
                    //プレイヤーがターゲットの中から誰を狙うか選択
                    int targetID = PlayerTargetChoise();

                    // PlayerTargetChoise returns -1 when it could pick nothing; the slot then
                    // stays empty.
                    if (targetID != -1)
                    {
                        target[targetID] = GlobalParam.LiveEnemyObj[targetID];
                    }
                }
                break;

            //全体攻撃
            case 1:

                //プレイヤーか敵かによって対象を絞る．
                if (side == "Player")
                {
                    // A slot counts as alive when Unity's bool conversion of its reference is
                    // true, meaning it is neither null nor destroyed.
                    for (int i = 0; i < GlobalParam.LivePlayerObj.Length; i++)
                    {
                        //生存しているキャラをターゲットにセット。
                            if (GlobalParam.LivePlayerObj[i])
                            {
                                target[i] = GlobalParam.LivePlayerObj[i];
                            }
                    }
                }
                else
                {
                    //ボスが出ていないなら
                    if (!GlobalParam.BossApperFlg) {

                        for (int i = 0; i < GlobalParam.LiveEnemyObj.Length; i++)
                        {
                            //生存しているキャラをターゲットにセット。
                            if (GlobalParam.LiveEnemyObj[i])
                            {
                                target[i] = GlobalParam.LiveEnemyObj[i];
                            }
                        }
                    }else{//ボスが出ていたら
                        // With a boss on the field, the whole-side skill hits only slot 4, the
                        // same slot PlayerTargetChoise always returns while the boss is out.
                        target[4] = GlobalParam.LiveEnemyObj[4];
                    }
                }
                break;

            //味方全体の中でHPの足りないやつを回復する
            case 2:

            if (side == "Player")
            {

                //現在HPから見て最も欠損の多いやつを回復する。
                long maxHPShortage = 0;

                // This stays -1 unless some live character is missing HP, because the comparison
                // is strict against a starting shortage of 0; among equal shortages the lowest
                // slot wins. For example, shortages 0, 40 and 40 pick slot 1.
                int targetHpID = -1;

                for (int i = 0; i < GlobalParam.LivePlayerObj.Length; i++)
                {
                    //生存しているキャラのHP欠損を確認。
                    if (GlobalParam.LivePlayerObj[i])
                    {
                        // The shortage is MaxHP minus current HP, worked out as a long.
                        long hpShortage = GlobalParam.LivePlayerObj[i].GetComponent<PlayerControoler>().MaxHP - GlobalParam.LivePlayerObj[i].GetComponent<PlayerControoler>().HP;

                        if (maxHPShortage < hpShortage)
                        {
                            maxHPShortage = hpShortage;
                            targetHpID = i;
                        }
                    }
                }

                if (targetHpID != -1)
                {

                    target[targetHpID] = GlobalParam.LivePlayerObj[targetHpID];

                }
                else
                {
                    // When everyone is at full HP the heal still lands, on a player picked by the
                    // weighted random EnemyTargetChoise.
                    targetHpID = EnemyTargetChoise();
                    if (targetHpID != -1)
                    {
                        target[targetHpID] = GlobalParam.LivePlayerObj[targetHpID];
                    }
                }

                }
                else
                {

                    //現在HPから見て最も欠損の多いやつを回復する。
                    long maxHPShortage = 0;

                    int targetHpID = -1;

                    // The enemy side also requires activeSelf, so the shortage search never picks
                    // hidden enemies.
                    for (int i = 0; i < GlobalParam.LiveEnemyObj.Length; i++)
                    {
                        //生存していて表示中のキャラのHP欠損を確認。
                        if (GlobalParam.LiveEnemyObj[i] && GlobalParam.LiveEnemyObj[i].activeSelf)
                        {
                            long hpShortage = GlobalParam.LiveEnemyObj[i].GetComponent<EnemyControoler>().HPMax - GlobalParam.LiveEnemyObj[i].GetComponent<EnemyControoler>().HP;

                            if (maxHPShortage < hpShortage)
                            {
                                maxHPShortage = hpShortage;
                                targetHpID = i;
                            }
                        }
                    }

                    if (targetHpID != -1)
                    {

                        target[targetHpID] = GlobalParam.LiveEnemyObj[targetHpID];

                    }
                    else
                    {
                        // When no enemy is hurt, PlayerTargetChoise picks the heal target, and it
                        // returns slot 4 whenever a boss is out.
                        targetHpID = PlayerTargetChoise();
                        if (targetHpID != -1)
                        {
                            target[targetHpID] = GlobalParam.LiveEnemyObj[targetHpID];
                        }
                    }

                }
                break;

            //自分自身
            case 3:

                //プレイヤーか敵かによって対象を絞る．
                if (side == "Player")
                {
                    //使用者自身をターゲットにする．
                    target[useCharacterID] = GlobalParam.LivePlayerObj[useCharacterID];

                }
                else
                {
                    //使用者自身をターゲットにする．
                    target[useCharacterID] = GlobalParam.LiveEnemyObj[useCharacterID];

                }
                break;

        }
    }

    /// <summary>
    /// Entry point. skillId selects a SkillState row whose column 0 is the effect type, column 2
    /// the targeting mode and column 4 the side; _useCharacterID is the acting slot. Targets are
    /// worked out again on every call, so an effect never reaches targets left over from an earlier
    /// skill.
    /// </summary>
    public static void DoSkill(int skillId,int _useCharacterID)
    {

        // Unity's overloaded == treats a destroyed component as null, so after a scene reload the
        // controllers are found again. Checking battleController alone is enough because
        // InstanceCode sets both fields together.
        if (battleController == null) {

            InstanceCode();

        }

        skillID = skillId;

        useCharacterID = _useCharacterID;

        // GetTarget must run before the effect switch, because the effect loops only visit the
        // slots it filled.
        GetTarget(PlayerData.SkillState[skillID, 2], PlayerData.SkillState[skillID, 4]);

        //タイプによって、ダメージ演出や、スキル効果を分ける．
        switch (PlayerData.SkillState[skillID, 0])
        {

            //通常攻撃
            case 0:
                // Slots are visited in index order from 0 to 4, so a whole-side effect resolves on
                // the lowest slot first.
                for (int i = 0; i < target.Length; i++)
                {
                    if (target[i] != null)
                    {
                        AttackSkill(i);
                    }
                }
                break;

            //回復攻撃
            case 1:

                for (int i = 0; i < target.Length; i++)
                {
                    if (target[i] != null)
                    {
                        HeallSkill(i);
                    }
                }
                break;

            //異常付与系ステート変化
            case 2:

                for (int i = 0; i < target.Length; i++)
                {
                    if (target[i] != null)
                    {
                        // The changeNum passed to ChangeState is 0, 1 or 2 for effect types 2, 3
                        // and 4: ailments, stat boosts and class changes.
                        StateChange(i,0);
                    }
                }
                break;

            //能力UP系ステート変化
            case 3:

                for (int i = 0; i < target.Length; i++)
                {
                    if (target[i] != null)
                    {
                        StateChange(i,1);
                    }
                }
                break;

            //クラスチェンジ系ステート変化
            case 4:

                for (int i = 0; i < target.Length; i++)
                {
                    if (target[i] != null)
                    {
                            StateChange(i,2);
                    }
                }
                break;

            //ダブルアタック攻撃
            case 5:

                for (int i = 0; i < target.Length; i++)
                {
                    if (target[i] != null)
                    {
                        // Type 5 does no damage here; it only sets a combo count on the target.
                        ComboAttack(i);
                    }
                }
                break;

        }
    }

    private static void ComboAttack(int targetNum) {

        // The target's ComboCount is set to the skill's value column, and the skill's effect plays
        // through ShowHealEffect with an amount of -1. The last argument is false for the Player
        // side and true for the Enemy side, as in the damage and heal display calls.
        if (side == "Player")
        {

            target[targetNum].GetComponent<PlayerControoler>().ComboCount = PlayerData.SkillState[skillID, 1];

            battleViewController.ShowHealEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], -1, false);

            
        }
        else
        {
            target[targetNum].GetComponent<EnemyControoler>().ComboCount = PlayerData.SkillState[skillID, 1];

            battleViewController.ShowHealEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], -1, true);

            
        }

    }

    //状態異常の付与
    private static void StateChange(int targetNum,int changeNum) {

        // The controller is taken from the global live array by slot rather than from target; both
        // hold the same object, because GetTarget copied it from there. Here the display flag is
        // true for the Player side.
        if (side == "Player")
        {

            battleViewController.ShowStateEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], true);

            int changeValue = PlayerData.SkillState[skillID, 1];

            GlobalParam.LivePlayerObj[targetNum].GetComponent<PlayerControoler>().ChangeState(changeValue, changeNum);


        }
        else
        {

            battleViewController.ShowStateEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], false);

            int changeValue = PlayerData.SkillState[skillID, 1];

            GlobalParam.LiveEnemyObj[targetNum].GetComponent<EnemyControoler>().ChangeState(changeValue, changeNum);

        }

    }

    //回復
    private static void HeallSkill(int targetNum) {

        // The heal amount is a percentage of the target's max HP, cut to a long.
        long healHP = 0;

        //回復スキルの場合、表示を回復に
        if (side == "Player")
        {

            //回復量割合で変わる。

            healHP = (long)(target[targetNum].GetComponent<PlayerControoler>().MaxHP * (double)((PlayerData.SkillState[skillID, 1] + GlobalParam.skillPowerUp[useCharacterID]) / 100f));

            // Example: MaxHP 1000 with value 30 and skillPowerUp 5 gives 1000 × 0.35 = 350. The
            // Enemy branch leaves out skillPowerUp. The amount is shown through ShowDamageEffect
            // before HP changes and through ShowHealEffect after.
            battleViewController.ShowDamageEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], healHP, false);

            // HP is raised first and clamped afterwards, so a heal on a nearly full character
            // shows the whole computed amount while HP stops at MaxHP.
            target[targetNum].GetComponent<PlayerControoler>().HP += healHP;

            //上限超えていたら上限値に戻す。
            if (target[targetNum].GetComponent<PlayerControoler>().HP > target[targetNum].GetComponent<PlayerControoler>().MaxHP)
            {
                target[targetNum].GetComponent<PlayerControoler>().HP = target[targetNum].GetComponent<PlayerControoler>().MaxHP;
            }

            battleViewController.ShowHealEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], healHP, false);
        }
        else
        {

            // Example: value 25 on HPMax 800 gives 200.
            healHP = (long)(target[targetNum].GetComponent<EnemyControoler>().HPMax * (double)(PlayerData.SkillState[skillID, 1] / 100f));

            //回復量表示
            battleViewController.ShowDamageEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], healHP, true);

            target[targetNum].GetComponent<EnemyControoler>().HP += healHP;

            //上限超えていたら上限値に戻す。
            if (target[targetNum].GetComponent<EnemyControoler>().HP > target[targetNum].GetComponent<EnemyControoler>().HPMax)
            {
                target[targetNum].GetComponent<EnemyControoler>().HP = target[targetNum].GetComponent<EnemyControoler>().HPMax;
            }
            //回復量表示
            battleViewController.ShowHealEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], healHP, true);
        }
    }

    //攻撃
    private static void AttackSkill(int targetNum){

        // In the Player branch the attacker is LiveEnemyObj[useCharacterID] with ATK from
        // EnemyControoler, and the defender's base DEF comes from GlobalParam.FixState. The Enemy
        // branch reads the player attacker's ATK from FixState and the enemy's DEF from
        // EnemyControoler, and only this branch adds skillPowerUp. fixATK is cut to int before
        // being stored.
        double fixATK = 0, fixDEF = 0;

        //攻撃ごとの誤差
        float rand = UnityEngine.Random.Range(0.95f, 1.05f);

        // Damage works out to ATK³ / (ATK² + DEF²) × rand × power / 100, with rand between 0.95
        // and 1.05 inclusive. Example: ATK 100, DEF 100, rand 1 and power 100 give 100 × 10000 /
        // 20000 = 50. DEF 0 gives the full 100, and higher DEF pushes damage toward zero.
        int damage = 0;

        //攻撃時の処理
        if (side == "Player")
        {
            //受ける側が誰か絞る。
            if (GlobalParam.LivePlayerObj[targetNum])
            {

                //攻撃側の計算　：　ベースの攻撃力 + 上昇値。
                fixATK = (int)(GlobalParam.LiveEnemyObj[useCharacterID].GetComponent<EnemyControoler>().ATK + GlobalParam.LiveEnemyObj[useCharacterID].GetComponent<EnemyControoler>().upState[(int)PlayerData.STATUS.ATK]);

                //防御側の計算　：　ベース防御力 + 
                fixDEF = GlobalParam.FixState[targetNum, (int)PlayerData.STATUS.DEF] + GlobalParam.LivePlayerObj[targetNum].GetComponent<PlayerControoler>().upState[(int)PlayerData.STATUS.DEF];

                //ダメージ計算
                damage = (int)(fixATK / (fixATK * fixATK + fixDEF * fixDEF) * (fixATK * fixATK) * rand * PlayerData.SkillState[skillID, 1] / 100);

            }

        }
        else
        {
            //攻撃する側が生存しているか。
            if (GlobalParam.LivePlayerObj[useCharacterID])
            {
                //攻撃側の計算　：　ベースの攻撃力 + 上昇値。
                fixATK = (int)(GlobalParam.FixState[useCharacterID, (int)PlayerData.STATUS.ATK] + GlobalParam.LivePlayerObj[useCharacterID].GetComponent<PlayerControoler>().upState[(int)PlayerData.STATUS.ATK]);

                //防御側の計算　：　ベース防御力 + 上昇値。
                fixDEF = GlobalParam.LiveEnemyObj[targetNum].GetComponent<EnemyControoler>().DEF + GlobalParam.LiveEnemyObj[targetNum].GetComponent<EnemyControoler>().upState[(int)PlayerData.STATUS.DEF];

                //ダメージ計算
                damage = (int)(fixATK / (fixATK * fixATK + fixDEF * fixDEF) * (fixATK * fixATK) * rand * (PlayerData.SkillState[skillID, 1] + GlobalParam.skillPowerUp[useCharacterID]) / 100);

            }
        }
        
        //ダメージが1未満になったら1で固定。
        if (damage < 1) {

            // If the branch's liveness check failed, damage is still 0 and is raised to 1 here, so
            // the hit lands for 1.
            damage = 1;

        }

        // The display call comes first; then Player-side damage goes to
        // BattleController.PlayerDamage and Enemy-side damage to EnemyDamage.
        if (side == "Player")
        {
            //ダメージを食らった表示
            battleViewController.ShowDamageEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], damage, false);

            battleController.PlayerDamage(targetNum, damage);




        }
        else
        {
            //ダメージを食らった表示
            battleViewController.ShowDamageEffect(targetNum, PlayerData.SkillState[skillID, (int)PlayerData.SKILL.EFFECTID], damage, true);

            battleController.EnemyDamage(targetNum, damage);

        }
    }

    //敵のターゲット選択処理
    private static int EnemyTargetChoise()
    {
        // Weighted pick among living players. Slots 0 to 4 weigh 110, 55, 55, 100 and 100, so slot
        // 0 is twice as likely as slot 1 or 2. Slots without a case add no weight.
        int targetNum = -1;

        int totalScore = 0;

        //生きてるキャラの狙われやすさだけを足す。
        for (int i = 0; i < GlobalParam.LivePlayerObj.Length; i++)
        {
            if (GlobalParam.LivePlayerObj[i])
            {

                switch (i)
                {

                    case 0:
                        totalScore += 110;

                        break;
                    case 1:
                        totalScore += 55;
                        break;
                    case 2:
                        totalScore += 55;
                        break;
                    case 3:
                        totalScore += 100;
                        break;
                    case 4:
                        totalScore += 100;
                        break;

                }

            }
        }

        
        // Random.Range with ints leaves out the upper bound, so rand runs from 0 to totalScore-1.
        // With no living player, totalScore is 0, Range returns 0 and the walk below finds
        // nothing, leaving -1.
        int rand = Random.Range(0, totalScore);

        // Walks the same weights as a running total, skipping dead slots, and stops at the first
        // slot whose total passes rand. Example: all alive gives a total of 420; with rand 150,
        // 110 does not pass it but 165 does, so slot 1 is picked.
        int addScore = 0;
        //ランダムの値とスコアを比べて、超えた場合そこにしよう。
        for (int i = 0; i < GlobalParam.LivePlayerObj.Length; i++)
        {
            // The weights here must stay equal to the ones summed above, or the pick can run past
            // the last slot and return -1.
            switch (i)
            {

                case 0:
                    if (GlobalParam.LivePlayerObj[i])
                    {

                        addScore += 110;
                        if (addScore > rand)
                        {
                            targetNum = 0;
                        }

                    }
                    break;
                case 1:
                    if (GlobalParam.LivePlayerObj[i])
                    {

                        addScore += 55;
                        if (addScore > rand)
                        {
                            targetNum = 1;
                        }

                    }
                    break;
                case 2:
                    if (GlobalParam.LivePlayerObj[i])
                    {

                        addScore += 55;
                        if (addScore > rand)
                        {
                            targetNum = 2;
                        }

                    }
                    break;
                case 3:
                    if (GlobalParam.LivePlayerObj[i])
                    {

                        addScore += 100;
                        if (addScore > rand)
                        {
                            targetNum = 3;
                        }
                    }
                    break;
                case 4:
                    if (GlobalParam.LivePlayerObj[i])
                    {
                        addScore += 100;
                        if (addScore > rand)
                        {
                            targetNum = 4;
                        }

                    }
                    break;

            }

            //1回見つけたら、それ以上のforを抜ける。
            if (targetNum != -1)
            {
                break;
            }

        }

        return targetNum;

    }


    //味方のターゲット選択処理。
    private static int PlayerTargetChoise(){

        // Picks the enemy a player attack aims at. It is slot 4 whenever a boss is out. Otherwise
        // it is usually the live enemy with the most damage in GlobalParam.EnemyHPDamage, with a
        // random pick instead one time in three.
        int targetNum = -1;

        //生きてるキャラ数
        int livesNum = 0;


        if (GlobalParam.BossApperFlg)
        {
            targetNum = 4;
        }
        else
        {

            //生きているやつらの中でダメージを受けているやつから狙う
            long maxDamage = 0;

            //生きてるやつらの中でダメージを受けているやつを探す。
            for (int i = 0; i < GlobalParam.EnemyHPDamage.Length; i++)
            {

                // The strict > against a start of 0 means this scan never chooses an undamaged
                // enemy, and ties go to the lower slot.
                if (GlobalParam.LiveEnemyObj[i] && maxDamage < GlobalParam.EnemyHPDamage[i])
                {

                    targetNum = i;
                    maxDamage = GlobalParam.EnemyHPDamage[i];

                }
            }

            // Random.Range(0, 3) gives 0, 1 or 2, so the even pick replaces the most-damaged
            // choice a third of the time, and every time when no enemy was damaged.
            int rand = Random.Range(0, 3);
            if (targetNum == -1 || rand == 0)
            {

                //数を数える。
                for (int i = 0; i < GlobalParam.LiveEnemyObj.Length; i++)
                {

                    if (GlobalParam.LiveEnemyObj[i])
                    {

                        livesNum++;
                    }
                }

                // rand2 is a position among the live enemies, counted in slot order. Example: live
                // slots 0, 2 and 3 with rand2 1 select slot 2. With no live enemy, rand2 is 0, the
                // loop matches nothing and the result stays -1.
                int rand2 = Random.Range(0, livesNum);


                int liveNum = 0;
                //対象者が不明だったらランダムで狙う
                for (int i = 0; i < GlobalParam.LiveEnemyObj.Length; i++)
                {

                    if (GlobalParam.LiveEnemyObj[i])
                    {
                        if (liveNum == rand2)
                        {

                            targetNum = i;
                            break;
                        }
                        liveNum++;
                    }
                }

            }
                
        }

        return targetNum;
    }



    //ターゲットの初期化
    private static void TargetClear(){

        // Every slot is set to null so that DoSkill's loops only see targets chosen for the
        // current skill.
        for (int i = 0; i < target.Length; i++)
        {
            target[i] = null;
        }

    }

}
