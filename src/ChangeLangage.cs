/*
 * At start, when the device language isn't Japanese, overwrites this object's UILabel text with
 * the inspector string and, if flagged, its font.
 */
using UnityEngine;
/// <summary>
/// TextにString型の値を入れると、日本語環境以外の端末から読み込んだ時だけ、自動で今入れた値で上書きしてくれるスクリプト
/// もし、日本語環境の端末以外でゲームを起動した場合はフォントを英語のフォントに変えてくれます。
/// </summary>
public class ChangeLangage : MonoBehaviour
{

	//表示したい英文
	public string text;
	
	//日本語フォントから英語フォントにも変更したいときはチェックを入れて
	public bool fontChangeFlg;
	//変えたいフォントを
	public Font enFont;
    // Use this for initialization
    void Start()
    {
		// Compares the enum's name, so every non-Japanese language takes the English path.
		if(Application.systemLanguage.ToString () != "Japanese")
		{
			gameObject.GetComponent<UILabel>().text = text;
			
			if(fontChangeFlg == true)
				gameObject.GetComponent<UILabel>().trueTypeFont = enFont;
		}

    }

}
