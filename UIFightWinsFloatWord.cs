/*
 * Shows a floating banner for a winning streak. Start picks the frame and word sprites from the
 * streak count passed as the first argument and plays the root animation. Update then counts down
 * two seconds and closes the panel through End.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIFightWinsFloatWord : UIBase
{
    //漂浮文字时间
    private float m_iActionTime;

    #region 基类
    public override void Start(params object[] p)
    {
        m_kOpenAudioName = "";
        base.Start(p);
        m_iActionTime = 2.0f;

        //1参数为连战胜利次数
        int iCount = (int)p[0];

        GameObject resImageFrame = m_kRcScript.Get("ImageFrame");
        GameObject resImageWord = m_kRcScript.Get("ImageWord");

        // Only counts 10, 5 and 3 choose sprites; any other count keeps the sprites the prefab
        // already shows. Counts 5 and 3 share frame index 0 and differ only in the word sprite
        // index.
        if (iCount == 10)
        {
            resImageFrame.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(resImageFrame.GetComponent<Image>(), 1);
            resImageWord.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(resImageWord.GetComponent<Image>(), 2);
        }
        else if (iCount == 5)
        {
            resImageFrame.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(resImageFrame.GetComponent<Image>(), 0);
            resImageWord.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(resImageWord.GetComponent<Image>(), 1);
        }
        else if (iCount == 3)
        {
            resImageFrame.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(resImageFrame.GetComponent<Image>(), 0);
            resImageWord.GetComponent<ChooseSourceImageComponent>().ChooseImageSourceSprite(resImageWord.GetComponent<Image>(), 0);
        }

        m_kRcScript.Get("UIFightWinsFloatWord").GetComponent<Animation>().Play();
    }

    public override void Update(float dt)
    {
        m_iActionTime -= Time.deltaTime;

        if (m_iActionTime <= 0)
        {
            End();
        }
    }

    public override void End()
    {
        base.End();
    }
    #endregion
}
