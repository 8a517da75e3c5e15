/*
 * Runs the shop scene. It sets up sound from the saved setting and rebuilds the item plates
 * whenever GlobalParam.ShopReroadFlg is false. It also shows the trader's replies, which plates
 * trigger by sending Maidoari or NotBuy to the object tagged GameController. A purchase clears the
 * flag, so the next Update destroys all plates, reloads the owned counts, rebuilds the plates and
 * refreshes the gold label. Closing fades to black and loads Main after half a second.
 */
using UnityEngine;

public class ShopControoler : MonoBehaviour {
	public GameObject blackFade;
	public UILabel trarderText;

	private AudioListener lisner;
	public AudioSource mainCameraAudio;
	public GameObject mainCamera;
	private AudioSource audio;

	public GameObject returnButton;
	private bool arigatoFlg = false;

	public  GameObject shopPlate ;
	public  GameObject Grid;
	public  GameObject itemNoneObj;
	public UILabel haveGoldNum;

	/// <summary>
	/// Owned count per item index, read from the saved HaveItem keys; -1 marks an item with no
	/// saved key.
	/// </summary>
	int[] haveItemData;
	private float arigatoTime = 1.0f;

	private bool buttonFlg = false;
	private float arigatoAddTime;
		
	public AudioClip audioSoce;

	void Start () 
	{
		// Sized to the item table's row count so it can be indexed directly by item ID.
		haveItemData = new int[DropItemData.ItemState.GetLength(0)];
		blackFade.SetActive(true);
		if (GlobalParam.langage == 0)
		{
			trarderText.text = "いらっしゃい";
		}
		else
		{
			trarderText.text = "Welcome!";
		}
		lisner = mainCamera.GetComponent<AudioListener>();
		audio = gameObject.GetComponent<AudioSource>();
		// A missing Sound key counts as a first launch and is saved as On; any saved value other
		// than On mutes both audio sources and turns off the camera's listener.
		if (PlayerPrefs.HasKey("Sound"))
		{
			if (PlayerPrefs.GetString("Sound") == "On")
			{
				GlobalParam.audioFlg = true;
				audio.mute = false;
				mainCameraAudio.mute = false;
			}
			else
			{
				GlobalParam.audioFlg = false;
				audio.mute = true;
				mainCameraAudio.mute = true;
				lisner.enabled = false;
			}
		}
		else
		{
			PlayerPrefs.SetString("Sound", "On");
			GlobalParam.audioFlg = true;
			audio.mute = false;
			mainCameraAudio.mute = false;
			lisner.enabled = true; 
			
		}
		audio.Play();
	}
	
	
	void Update () 
	{
		if (arigatoFlg)
		{
			// After a reply has shown for arigatoTime seconds (one second), the trader text
			// switches to the follow-up prompt.
			arigatoAddTime += Time.deltaTime;
			if (arigatoAddTime > arigatoTime)
			{
				if (GlobalParam.langage == 0)
				{
					trarderText.text = "他にも何か買うかい？";
				}
				else
				{
					trarderText.text = "Continue shopping?";
				}
				arigatoAddTime = 0f;
				arigatoFlg = false;
			}
		}

		if (!GlobalParam.ShopReroadFlg)
		{
			IconDell();
			GetItemData();
			GenerateItem();
			GetState.GetPlayerState();
			haveGoldNum.text = GlobalParam.haveGold + "G";
			GlobalParam.ShopReroadFlg = true;
		}

		if (Application.platform == RuntimePlatform.Android)
		{
			if (Input.GetKey(KeyCode.Escape))
			{
				Application.Quit();
			}
		}

	}

	void GenerateItem()
	{
		int itemCount = 0;
		int highScore = 0;
		// The unlocked tier comes from the saved currentArea, is raised to 9 once MissonCler
		// reaches 32, and stays 0 when no area is saved.
		if (PlayerPrefs.HasKey("currentArea"))
		{
			highScore = PlayerPrefs.GetInt("currentArea");
			if (PlayerPrefs.GetInt("MissonCler") >= 32)
			{
				highScore = 9;
			}
		}

		for (int i = 0; i < DropItemData.ShopItem.GetLength(0); i++)
		{
			// Column 0 of ShopItem is the item ID and column 1 its required tier. Items owned 9 or
			// more times are hidden, and -1 (never saved) always passes the count check. For
			// example, at tier 3 a row needing tier 4 is skipped.
			if (DropItemData.ShopItem[i,1] <= highScore && haveItemData[DropItemData.ShopItem[i, 0]] < 9)
			{
				GameObject plateObj = Instantiate(shopPlate, Grid.transform.position, shopPlate.transform.rotation) as GameObject;
				plateObj.transform.parent = Grid.transform;
				plateObj.transform.localScale = new Vector3(1, 1, 1);
				plateObj.GetComponent<ShopItemPlate>().GetItemID(DropItemData.ShopItem[i, 0]);
				itemCount += 1;
			}
		}
		if (itemCount == 0)
		{
			itemNoneObj.SetActive(true);
		}
		
		// Enabling UIGrid makes NGUI lay out the newly parented plates.
		Grid.GetComponent<UIGrid>().enabled = true;
	}

	void GetItemData()
	{
		for (int i = 0; i < DropItemData.ItemState.GetLength(0); i++)
		{
			if (PlayerPrefs.HasKey("HaveItem" + i))
			{
				haveItemData[i] = PlayerPrefs.GetInt("HaveItem" + i);
			}
			else
			{
				haveItemData[i] = -1;
			}
		}
	}

	void IconDell()
	{
		ShopItemPlate[] obj = Grid.GetComponentsInChildren<ShopItemPlate>();
		foreach (ShopItemPlate i in obj)
		{
			Destroy(i.gameObject);
		}
	}

	public void CloseShop()
	{
		if (!buttonFlg)
		{
			returnButton.GetComponent<Animation>().Play();
			blackFade.GetComponent<TweenAlpha>().ResetToBeginning();
			blackFade.GetComponent<TweenAlpha>().from = 0f;
			blackFade.GetComponent<TweenAlpha>().to = 1f;
			blackFade.GetComponent<TweenAlpha>().Play();
			// buttonFlg is never reset here, so taps during the fade cannot schedule the scene
			// change twice.
			Invoke("SeanChange", 0.5f);
			buttonFlg =  true;
		}
	}
	
	void SeanChange()
	{
		GlobalParam.nextStep = GlobalParam.STEP.TITLE;
		// Saving before the load writes out purchases and the sound setting held in PlayerPrefs.
		PlayerPrefs.Save();
		Application.LoadLevel("Main");
	}
	void Maidoari()
	{
		trarderText.gameObject.GetComponent<Animation>().Stop();
		trarderText.gameObject.GetComponent<Animation>().Play();
		audio.PlayOneShot(audioSoce);
		if (GlobalParam.langage == 0)
		{
			trarderText.text = "ありがとよっ！";
		}
		else
		{
			trarderText.text = "Thank you as always!";
		}
		arigatoFlg = true;
	}

	void NotBuy()
	{
		if (GlobalParam.langage == 0)
		{
			trarderText.text = "お金が足りないよ";
		}
		else
		{
			trarderText.text = "It's not enough money.";
		}
		// This reuses the reply timer, so the shortage message is also replaced by the follow-up
		// prompt after one second.
		arigatoFlg = true;
	}
}
