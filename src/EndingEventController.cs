/*
 * Runs a dialogue sequence once EndSclool enables it: after a one-second wait Update shows the
 * first line, then each tap moves NowNum forward through EndingEventData in Japanese or English.
 * TypewriterEffect reveals each line. TextFinish and the tap handler pass control back and forth
 * through clickFlg. Before a line is shown, CheckEvent runs the scripted rows for that index: it
 * shows characters, plays animations or opens a yes/no prompt. When the index reaches
 * eventEndTextNum, or Skip is pressed, the progress flag is saved and the ending window leads back
 * to the title scene.
 */
using UnityEngine;

public class EndingEventController : MonoBehaviour {

	public UILabel text;
	public UISprite[] chara;
	public GameObject pointer;
	public GameObject skipButton;
	public UIAtlas charaAtlas;
	public Font enFont;
	float seanAddTime;
	private bool clickFlg;
	private bool waitFlg;

	int nextNum = 0;
	int NowNum;

	public int eventEndTextNum;
	private bool eventEndFlg;

	AudioListener lisner;
	public AudioSource mainCameraAudio;


	public GameObject mainCamera;

	private bool jugeFlg;
	public GameObject jugeButton;

	public Vector3 enTextPos;

	private float seanTime = 0.5f;

	private bool stanbyFlg;
	private float stanbyAddTime;
	private float stanbyTime = 1.0f;

	/// <summary>
	/// Next character slot for event type 0. It counts down from 4, so successive type 0 events
	/// fill chara[4], chara[3] and so on.
	/// </summary>
	private int PlayerNum = 4;
	private bool sclollEndFlg;

	/// <summary>
	/// Row of exEventNum where CheckEvent resumes, so rows for earlier lines are not scanned again.
	/// </summary>
	int contenueCount = 0;

	public GameObject blackFade;
	public GameObject endingWindow;

	public GameObject panel;
	public GameObject textLabel;

	private bool farstTextFlg;

	private bool YuusyaOkFlg;
	
	// Use this for initialization
	void Awake () {

		if(Application.systemLanguage.ToString() == "Japanese")
			GlobalParam.langage = 0;
		else
			GlobalParam.langage = 1;

		
		
		lisner = mainCamera.GetComponent<AudioListener>();
		// With no saved setting, sound defaults to On and that choice is stored.
		if (PlayerPrefs.HasKey ("Sound"))
		{
			if(PlayerPrefs.GetString("Sound") == "On")
			{
				GlobalParam.audioFlg = true;
				mainCameraAudio.mute = false;
			}
			else
			{
				GlobalParam.audioFlg = false;
				mainCameraAudio.mute = true;
				lisner.enabled = false;
			}
		}
		else
		{
			PlayerPrefs.SetString("Sound","On");
			GlobalParam.audioFlg = true;
			mainCameraAudio.mute = false;
			lisner.enabled = true;
		}

		// For English, both labels switch to enFont and the label tween is retargeted to
		// enTextPos.
		if(GlobalParam.langage != 0)
		{
			text.trueTypeFont = enFont;
			textLabel.GetComponent<UILabel>().trueTypeFont = enFont;
			textLabel.GetComponent<TweenPosition>().to = enTextPos;
		}

		mainCameraAudio.Play ();
	}
	
	// Update is called once per frame
	void Update () {

		if(sclollEndFlg)
		{
			//タップ時
			if(Input.GetMouseButtonDown(0))
			{
				// A tap while the line is still typing only completes it. A tap during a yes/no
				// prompt is ignored.
				if(clickFlg)
				{
					if(!jugeFlg)
					{
						Clock();
					}
				}
				else
				{
					text.gameObject.GetComponent<TypewriterEffect>().Finish();
				}
			}
		

			//待機時間までのループ時
			if(stanbyFlg)
			{
				if(nextNum == 0)
				{
					//何もしない
				}
				else
				{
					if(!eventEndFlg)
					{
						// Fade starts at 1.0 s and the ending window at 2.5 s. eventEndFlg keeps
						// these from being scheduled again on later frames.
						if(nextNum>=eventEndTextNum)
						{
							Invoke("EventEnd",2.5f);
							Invoke("BackFadeIn",1.0f);
							eventEndFlg = true;
						}
						else
						{
							//テキスト表示メソッド
							bool textFlg = CheckEvent();
							
							//endingEventData.cs からテキストを付与する
							if(textFlg)
							{
								if(GlobalParam.langage == 0)
								{
									text.text = EndingEventData.eventTextJp[nextNum];
								}
								else
								{
									text.text = EndingEventData.eventTextEn[nextNum];
								}
							}
							
							// Restarts the reveal even when CheckEvent suppressed new text, so the
							// previous line types out again.
							text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
							NowNum = nextNum;
							// Clearing the pending index makes this branch run once per advance.
							nextNum = 0;
						}
					}
				}
				
			}
			else
			{
				stanbyAddTime += Time.deltaTime;
				if(stanbyAddTime > stanbyTime)
				{
					stanbyFlg = true;
					//１個目のテキストを表示させる
					if(GlobalParam.langage == 0)
					{
						text.text = EndingEventData.eventTextJp[nextNum];
					}
					else
					{
						text.text = EndingEventData.eventTextEn[nextNum];
					}
					text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
				}
			}
			

			//YES or NO
			if(jugeFlg)
			{
				// The yes/no buttons appear only after the question has finished typing.
				if(!text.gameObject.GetComponent<TypewriterEffect>().isActive)
				{
					
					if(!jugeButton.activeSelf)
						jugeButton.SetActive(true);
				}
			}
		}

	
	}
	void BackFadeIn()
	{
		blackFade.SetActive(true);
	}



	//BOOL値で次の条件が出る
	bool CheckEvent()
	{ 	
		bool textFlg = true;
		int cameraPosY = 0;
		int cameraPosX = 0;
		int bairitu = 3;
		string playerName = string.Empty;
		// Rows are [line index, event type, parameter, 1 to suppress text]. Every row whose index
		// matches nextNum runs in order.
		for (int i = contenueCount; i < EndingEventData.exEventNum.GetLength(0); i++)
		{	
			Debug.Log(nextNum);
			if(EndingEventData.exEventNum[i,0] == nextNum)
			{
		
				if(EndingEventData.exEventNum[i,3] == 1)
				{
					textFlg = false;
				}
				switch (EndingEventData.exEventNum[i,1])
				{
				case 0:
				
					//player on
					chara[PlayerNum].gameObject.SetActive(true);
					
					// Example: if the atlas sprite "player_4" is 32×48, the widget becomes 96×144
					// at scale 3.
					playerName = "player_" + PlayerNum.ToString();
					cameraPosY = charaAtlas.GetSprite(playerName).height;
					cameraPosX = charaAtlas.GetSprite(playerName).width;
			
					chara[PlayerNum].spriteName = playerName;
					chara[PlayerNum].height = cameraPosY * bairitu;
					chara[PlayerNum].width = cameraPosX * bairitu;
					
					PlayerNum -= 1;

					break;
				case 1:
					//yuusyaON
					chara[0].gameObject.SetActive(true);
					
					playerName = "player_0";
					cameraPosY = charaAtlas.GetSprite(playerName).height;
					cameraPosX = charaAtlas.GetSprite(playerName).width;
					
					chara[0].spriteName = playerName;
					chara[0].height = cameraPosY * bairitu;
					chara[0].width = cameraPosX * bairitu;
					break;
				case 2:
					seanAddTime -= EndingEventData.exEventNum[i,2];
					break;
				case 3:
					chara[EndingEventData.exEventNum[i,2]].gameObject.GetComponent<Animation>().Play();
					break;
				case 4:
					jugeFlg = true;
					break;
				}
				// When the next row belongs to another line, the scan stops and remembers this row
				// for next time.
				if(i+1 < EndingEventData.exEventNum.GetLength(0))
				{
					if(EndingEventData.exEventNum[i+1,0] != nextNum)
					{
						contenueCount = i;
						break;
					}
				}
			}
		}
		return textFlg;
	
	}

	void EventEnd()
	{
		// The key is per mission, e.g. "EventEnd" plus MissionID 7 gives "EventEnd7".
		PlayerPrefs.SetString("EventEnd" + GlobalParam.MissionID,"true");
		endingWindow.SetActive(true);
		sclollEndFlg = false;
	}

	public void EventEndButton()
	{
		Invoke("SeanChangeMain",0.5f);
	}
	void SeanChangeMain()
	{
		PlayerPrefs.SetString ("OpningFlg","true");
		GlobalParam.nextStep = GlobalParam.STEP.TITLE;
		Application.LoadLevel("Main");
	}

	void Clock()
	{

		text.gameObject.GetComponent<TypewriterEffect>().Finish();
		
		if (clickFlg)
		{
			nextNum = NowNum + 1;
			
			clickFlg = false;
			seanAddTime = 0.0f;
			if(!jugeFlg)
			{
				pointer.SetActive(false);
			}
		}
	}

	public void SkipButton()
	{
		// Set here too, so Update does not schedule a second EventEnd.
		EventEnd();
		eventEndFlg = true;
	}


	public void EndSclool()
	{
		sclollEndFlg = true;
		panel.SetActive(true);
		textLabel.SetActive(false);
	}

	public void YesButton()
	{
		jugeFlg = false;
		jugeButton.SetActive(false);
		// Yes moves on to the line after the question.
		nextNum = NowNum+1;
	}

	public void NoButton()
	{
		if(GlobalParam.langage == 0)
		{
			text.text = EndingEventData.NoTextJp;
		}
		else
		{
			text.text = EndingEventData.NoTextEn;
		}
		
		text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
		jugeFlg = false;
		//返事を見せたまま、次のクリックで質問の前の文に戻る
		NowNum = NowNum - 2;
		jugeButton.SetActive(false);
	}

	public void TextFinish()
	{	
		if(NowNum == 2 && !YuusyaOkFlg)
		{
			//donothing!
		}
		else
		{
			//最初の開始時だけはスルー
			if(farstTextFlg)
			{
				pointer.SetActive(true);
				clickFlg = true;
			}
			else
			{
				farstTextFlg = true;
			}
		
		}
	}

	public void YuusyaOK()
	{
		YuusyaOkFlg = true;
		TextFinish();
	}
}
