/*
 * Plays the opening story one text at a time. Start picks Japanese or English from the system
 * language and records how many texts there are. Update waits stanbyTime seconds and shows text 0;
 * after that, a click while the typewriter runs finishes it, and a click after TextFinish has
 * raised clickFlg sets nextNum, which the next frame shows after CheckEvent runs the extra events
 * tied to that index. Past the last text, or on SkipButton, EventEnd fades to black and 0.5 s
 * later saves OpningFlg and loads Main.
 */
using UnityEngine;

public class OpningEventController : MonoBehaviour {

	public UILabel text;
	public UISprite[] chara;
	public GameObject pointer;
	public GameObject skipButton;
	public UISprite BackTexture;
	public UIAtlas charaAtlas;
	public GameObject blackTexture;

	private float seanAddTime;

	private bool clickFlg;
	private bool waitFlg;
	/// <summary>
	/// Index waiting to be shown; 0 means nothing pending, which works because text 0 is shown by
	/// the standby timer and never through this path.
	/// </summary>
	private int nextNum;
	private int NowNum;
	private int eventEndTextNum;
	private bool eventEndFlg;

	public Font enFont;

	private float seanTime=1.0f;

	private bool stanbyFlg;
	private float stanbyAddTime;
	private float stanbyTime=1.0f;
	private int contenueCount;

	public GameObject blackFade;
	private bool farstTextFlg;
	void Start () {
		
		if(Application.systemLanguage.ToString() ==  "Japanese"){
			GlobalParam.langage=0;
		}else{
			GlobalParam.langage=1;
		}
		
		if(GlobalParam.langage == 0){
			eventEndTextNum=OpningEventData.eventTextJp.Length;
		}else{
			eventEndTextNum=OpningEventData.eventTextEn.Length;
			text.trueTypeFont = enFont;
			Debug.Break();
		}
	}


	void Update () {
		//マウスクリック
		if(Input.GetMouseButtonDown(0)){
			if(clickFlg){
				Clock();
			}else{
				text.gameObject.GetComponent<TypewriterEffect>().Finish();
			}
		}

		if(stanbyFlg){
			if(nextNum == 0 ){

			}else if(!eventEndFlg){
				// With 10 texts, advancing past index 9 sets nextNum to 10 and ends the opening;
				// eventEndFlg stops a new Invoke every frame.
				if(nextNum >= eventEndTextNum){
					Invoke ("EventEnd",1.0f);
					eventEndFlg=true;
				}else{
					bool showTextFlg=CheckEvent();
					
					if(showTextFlg){
						if(GlobalParam.langage == 0){
							text.text = OpningEventData.eventTextJp[nextNum];
						}else{
							text.text = OpningEventData.eventTextEn[nextNum];
						}
					}
					
					
					text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
					
					NowNum = nextNum;
					
					nextNum=0;
				}
			}
		}else{
			stanbyAddTime +=Time.deltaTime;
			
			if(stanbyAddTime > stanbyTime){
				stanbyFlg=true;
				if(GlobalParam.langage == 0){
					text.text = OpningEventData.eventTextJp[nextNum];
				}else{
					text.text = OpningEventData.eventTextEn[nextNum];
				}
				text.gameObject.GetComponent<TypewriterEffect>().ResetToBeginning();
			}
		}
		
		// On Android the back key quits the application at any point in the opening.
		if(Application.platform == RuntimePlatform.Android) {
			if (Input.GetKey (KeyCode.Escape)) {
				Application.Quit();
			}
		}
		
		
		
		
	}


	private bool CheckEvent(){

		bool ComponentFlg=true;

		// Rows hold the text index in column 0, the action in column 1, its argument in column 2
		// and, in column 3, a 1 to keep the current text; scanning starts at contenueCount so
		// earlier rows are skipped.
		for(int i=contenueCount;i<OpningEventData.exEventNum.GetLength(0);i++){


			if(OpningEventData.exEventNum[i,0] == nextNum){

				//文章再生不可にするか
				if(OpningEventData.exEventNum[i,3] ==1){
					ComponentFlg=false;
				}

				switch(OpningEventData.exEventNum[i,1]){

				case 2:
					seanAddTime -= OpningEventData.exEventNum[i,2];
					break;

				case 3:
					chara[OpningEventData.exEventNum[i,2]].gameObject.GetComponent<Animation>().Play();
					break;

				case 4:
					blackTexture.GetComponent<TweenAlpha>().enabled=true;
					break;

				default:
					break;
				}



				if( i< OpningEventData.exEventNum.GetLength(0) -1){

					// When the next row belongs to another text, the scan stops and remembers this
					// row as the next starting point.
					if(OpningEventData.exEventNum[i+1,0] != nextNum){

						contenueCount=i;

						break;
					}
				}

			}
		}

		return ComponentFlg;
	}

	private void EventEnd (){

		blackFade.SetActive(true);
		


		Invoke("SeanChangeMain", 0.5f);
	}

	private void SeanChangeMain(){

		PlayerPrefs.SetString("OpningFlg", "true");

		GlobalParam.nextStep= GlobalParam.STEP.TITLE;
		Application.LoadLevel("Main");
	}

	private void Clock(){
	
			text.gameObject.GetComponent<TypewriterEffect>().Finish();
	
			// Moves to the text after NowNum and hides the pointer until TextFinish shows it
			// again.
			if(clickFlg){
				nextNum= NowNum + 1;
				clickFlg=false;
				pointer.SetActive(false);
								
				seanAddTime =0.0f;
			}

			
	}

	public void SkipButton(){
		// eventEndFlg keeps Update from scheduling a second EventEnd after a skip.
		EventEnd();
		eventEndFlg=true;
	}

	public void TextFinish(){
		// The first TextFinish call is ignored, so the pointer and click-to-advance appear only
		// from the second finished text on.
		if(farstTextFlg){
			pointer.SetActive(true);
			clickFlg=true;
		}else{
			farstTextFlg=true;
		}
	}
}
