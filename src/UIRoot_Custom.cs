/*
 * Every frame, in edit mode as well as play mode, sets the NGUI UIRoot's manualHeight from the
 * reference size here. Screens taller than the reference aspect get a proportionally larger
 * height, while wider screens keep the reference height.
 */
using UnityEngine; using System.Collections.Generic; using System.Linq; using System.Text; using System;

/////////////////////////////////
//UIRootはUpdate毎に解像度からアスペクト比を
//算出してmanualHeightを計算します
/////////////////////////////////

[ExecuteInEditMode]
public class UIRoot_Custom : MonoBehaviour
{
    private UIRoot uiRoot_;

    //以下の２変数はUIROOT設定に書くとシーンがロードされるたびにUIROOTの初期値をセットするので、ここに書いています。
    public int manualWidth = 320;
    public int manualHeight = 240;

    void Awake()
    {
        uiRoot_ = this.GetComponent<UIRoot>();
    }

    void Update()
    {
        if (uiRoot_ != null && manualWidth > 0 && manualHeight > 0)
        {
            int height = manualHeight;

            // Example: a 320x240 reference on a 1080x1920 screen gives (1920*320)/(1080*240) ≈
            // 2.37, so the height becomes 240*2.37, truncated to 568.
            float aspectRatio = (float)(Screen.height * manualWidth) / (Screen.width * manualHeight);

            if (aspectRatio > 1f)
            {
                height = (int)(height * aspectRatio);
            }

            if (uiRoot_.manualHeight != height)
            {
                uiRoot_.manualHeight = height;
            }
        }
    }
}
