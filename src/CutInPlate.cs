/*
 * Shows the skill cut-in plate: the slide-in tween restarts, the skill name and character line are
 * filled in Japanese or English, and the plate hides itself after 0.9 seconds.
 */
using UnityEngine;

public class CutInPlate : MonoBehaviour {
    public UILabel skillName;
    public UILabel charaText;

	public Font enFont;

    void HidePlate()
    {
        gameObject.SetActive(false);
    }

    public void ShowCutIn(int skillId)
    {
        gameObject.GetComponent<TweenPosition>().ResetToBeginning();
        gameObject.GetComponent<TweenPosition>().Play();
		if (GlobalParam.langage == 0) {
			skillName.text = PlayerData.SkillNameJp [skillId];
			charaText.text = PlayerData.PlayerChatTextJp [skillId];
		} else {
			//changeFont
			skillName.trueTypeFont = enFont;
			charaText.trueTypeFont = enFont;
			skillName.text = PlayerData.SkillNameEn [skillId];
			charaText.text = PlayerData.PlayerChatTextEn [skillId];
		}
		Invoke ("HidePlate", 0.9f);
	}
}
