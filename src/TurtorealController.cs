/*
 * Pages through an image tutorial by setting the texture's sprite to "T" (Japanese) or "TE"
 * (English) plus the page index. The back, next and start buttons are shown according to the
 * page's position in the sequence. ShowTexture opens the sequence at a given page, NextPage and
 * BackPage move one page and play a slide animation only until the "trutreal" key exists, and
 * GameStart hides everything. tyutorealShowCount selects which trutorealSize entry gives the page
 * count; it grows with each GameStart and is held at 4 once the key is saved.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;
public class TurtorealController : MonoBehaviour {

    public GameObject nextButton;
    public GameObject backButton;

    public GameObject texture;
    public GameObject GameStartButton;
    public GameObject buttonObj;
    public GameObject howtoplatButton;
    public GameObject TtyutorealPanel;
    public UISprite sprite;
    /// <summary>
    /// Each entry is the page count of one viewing; at least five entries are read, since index 4
    /// is used after the key is saved.
    /// </summary>
    public int[] trutorealSize;

    /// <summary>
    /// Current page index, shared by ShowTexture, NextPage, BackPage and ShowButton.
    /// </summary>
    private int trutorealCount = 0;

    public UIButton stopButton;
    public GameObject BackSeet;

    // チュートリアル回数カウント
    int tyutorealShowCount = 0;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.HasKey("trutreal")) {
            // Once the key exists, ShowButton always reads trutorealSize[4].
            tyutorealShowCount = 4;
        }
        }

    /// <summary>
    /// 次のページへ
    /// </summary>
    public void NextPage() {
        
        // No bounds check is made here; ShowButton hides the next button on the last page, which
        // keeps the index in range.
        this.trutorealCount++;
        if (GlobalParam.langage == 0)
        {
            texture.GetComponent<UISprite>().spriteName = "T" + trutorealCount;
            Debug.Log(GlobalParam.langage);
        }
        else {
            texture.GetComponent<UISprite>().spriteName = "TE" + trutorealCount;
        }
        if (!PlayerPrefs.HasKey("trutreal")){
        texture.GetComponent<Animation>().Play("NextAnimation");
        }

        ShowButton();

    }

    /// <summary>
    /// 前のページへ
    /// </summary>
    public void BackPage() {

        this.trutorealCount--;
        if (GlobalParam.langage == 0)
        {
            texture.GetComponent<UISprite>().spriteName = "T" + trutorealCount;
        }
        else
        {
            texture.GetComponent<UISprite>().spriteName = "TE" + trutorealCount;
        }
        if (!PlayerPrefs.HasKey("trutreal"))
        { 
            texture.GetComponent<Animation>().Play("BackAnimation");
        }
        ShowButton();

    }
    /// <summary>
    /// やり方を見るチュートリアルを表示
    /// </summary>
    /// <param name="num"></param>
    public void ShowTexture(int num) {
       texture.SetActive(true);
        buttonObj.SetActive(true);
        this.trutorealCount = num;
        if (GlobalParam.langage == 0)
        {
            texture.GetComponent<UISprite>().spriteName = "T" + trutorealCount;
        }
        else
        {
            texture.GetComponent<UISprite>().spriteName = "TE" + trutorealCount;
        }

        ShowButton();
    }

    /// <summary>
    /// ゲームスタートボタンを押したときの処理
    /// </summary>
    public void GameStart() {
        tyutorealShowCount++;
        texture.SetActive(false);
        buttonObj.SetActive(false);
        // The key is written on the fourth GameStart of a first run: counts 1, 2 and 3 pass, and
        // at 4 it is saved.
        if (!PlayerPrefs.HasKey("trutreal") && tyutorealShowCount == 4)
        {
            PlayerPrefs.SetString("trutreal","END");
            PlayerPrefs.Save();
        }
        // Puts the count back to 4 after the increment, so later viewings keep using the same size
        // entry.
        if (PlayerPrefs.HasKey("trutreal")){
            tyutorealShowCount = 4;
        }

    }

    void ShowButton() {
        // Hiding back on page 0 keeps BackPage from going below zero.
        if (trutorealCount == 0)
        {
            backButton.SetActive(false);
        }
        else
        {
            backButton.SetActive(true);
        }

        // Example: a size of 5 means pages 0 to 4, so at page 4 next hides and the start button
        // shows.
        if (trutorealCount == trutorealSize[tyutorealShowCount] - 1)
        {
            nextButton.SetActive(false);
            GameStartButton.SetActive(true);
        }
        else {
            nextButton.SetActive(true);
            GameStartButton.SetActive(false);
        }

    }

    }
