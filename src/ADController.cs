/*
 * Coordinates ads and social actions. On start, it reveals the share window once per install or
 * counts the start toward an interstitial. Each frame, it shows the nend ad on game clear or game
 * over and hides it during the demon king battle. Banners are toggled by messages to the AdMob
 * object, and share posts use fixed texts and addresses picked by language.
 */
using UnityEngine;

public class ADController : MonoBehaviour {
	/// <summary>
	/// ShowAdFlg makes the clear or game-over ad show once; hideFlg lets the demon king hide happen
	/// only once per instance.
	/// </summary>
	bool ShowAdFlg = false;
	bool HideAdFlg = false;
	bool PopFlg = false;
	bool sosialButtonFlg = false;
	bool escapeButton = false;

	public GameObject adMob;
	public GameObject nend;
	
	public string nendInterStacialKey;
	public string nendInterStacialSpot;

	public GameObject sosialButton;

	public string imagePath;

	bool hideFlg = false;

	string postTextJp = "放置して世界を救うRPG【放置クエスト】";
	string postTextEn = "The RPG where you save the world by ignoring it! [Automatic RPG]";
	string postHushJP = " #放置クエスト ";
	string postHushEN = " #AutomaticRPG ";

	string postURL = "https://promo.example/site/";
	string postURLEn = "https://promo.example/site-en/";

	string reviewURLiOS = "https://appstore.example/app/id000000000";
	string reviewURLAndroid = "https://playstore.example/app/details?id=com.example.game";
	// Use this for initialization
	void Start () 
	{
		// The share window opens the first time this runs with a party of four, and the saved key
		// stops it from appearing again; that start also skips the interstitial count.
		if (!PlayerPrefs.HasKey ("SosialButtonShow") && GlobalParam.partyNum == 4)
		{
			sosialButton.SetActive(true);
			sosialButtonFlg = true;
			PlayerPrefs.SetString("SosialButtonShow", "true");
		}
		// The nend interstitial is loaded on every start so it is ready when ShowNendUnterStiscial
		// runs 1.5 seconds after being picked.
		nend.GetComponent<NendAdInterstitial>().Load(nendInterStacialKey, nendInterStacialSpot);

		//Nend InterStaiol
		if (!sosialButtonFlg && !GlobalParam.DansionFlg)
		{
			InterStatiol();
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (GlobalParam.nowStep == GlobalParam.STEP.GAMECLEAR || GlobalParam.nowStep == GlobalParam.STEP.GAMEOVER)
		{
			{
				if (!ShowAdFlg)
				{
					nend.SendMessage("Show");
					ShowAdFlg = true;
				}
			}
		}

		else if (GlobalParam.nowStep == GlobalParam.STEP.GAME)
		{
			if (GlobalParam.demonKingFlg)
			{
				if (ShowAdFlg)
				{
					if(!hideFlg)
					{
						nend.SendMessage("Hide");
						hideFlg = true;
						ShowAdFlg = false;
					}
				}
			}
		}
		
		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKey(KeyCode.Escape) && !escapeButton)
			{
				// escapeButton keeps a held key from repeating this path on later frames.
				Destroy(nend);
				Destroy(adMob);
				Application.Quit();
				escapeButton = true; 
			}
		}
	}

	public void HideAd()
	{
		adMob.SendMessage("HideBanner");
	}
	
	public void ShowAd()
	{
		adMob.SendMessage("ShowBanner");
	}

	
	void InterStatiol()
	{
		int ADint = 0;
		if(PlayerPrefs.HasKey("ADCount"))
		{
			ADint = PlayerPrefs.GetInt("ADCount");
		}
		
		// The saved counter rises by one per call and a show happens when it exceeds 7: the first
		// show comes on the ninth call, then every eighth, because a stored 8 shows the ad and
		// saves 1.
		if (ADint > 7)
		{
			ShowInterStasial();
			ADint = 0;
		}
		ADint += 1;
		PlayerPrefs.SetInt("ADCount", ADint);
	}
	
	void ShowInterStasial()
	{
		int rnd = 0;

		if (GlobalParam.langage == 0)
		{
			// Only Japanese players get a random pick of 0 or 1 between AdMob and nend; other
			// languages keep rnd at 0 and always get AdMob.
			rnd = Random.Range(0, (2));
		}

		if (rnd == 0)
		{
			adMob.SendMessage("ShowInterStatiolBanner");
		}
		else
		{
			Invoke("ShowNendUnterStiscial", 1.5f);
		}
	}
	void ShowNendUnterStiscial()
	{
		nend.GetComponent<NendAdInterstitial>().NendInterSticialShow();
	}

	//Postイベント　
	public void PostLine()

	{
		string postText = string.Empty;

		if (GlobalParam.langage == 0)
		{
			postText = postTextJp + postHushJP;
			SocialConector.PostMessage(SocialConector.ServiceType.Line, postText, postURL);
		}
		else
		{
			postText = postTextEn + postHushEN;
			SocialConector.PostMessage(SocialConector.ServiceType.Line, postText, postURLEn);
		}
	}
	public void PostTwitter()
	{
		string postText = string.Empty;

		if (GlobalParam.langage == 0)
		{
			postText = postTextJp + postHushJP;
			SocialConector.PostMessage(SocialConector.ServiceType.Twitter, postText, postURL);
		}
		else
		{
			postText = postTextEn + postHushEN;
			SocialConector.PostMessage(SocialConector.ServiceType.Twitter, postText, postURLEn);
		}
	}


	public void CloseWindow()
	{
		// The share window is only hidden, and nextStep moves the game to its standby step.
		GlobalParam.nextStep = GlobalParam.STEP.GAMESTANDBY; //ゲーム画面に移動
		sosialButton.SetActive(false);
	}

	public void ReviewWebJump()
	{
		// The Android store address is opened on every platform.
		Application.OpenURL(reviewURLAndroid);
	}



}
