/*
 * Binds two volume sliders and three bullet-chat toggles to the user settings. Each change is
 * written into kSetting as it happens, and volumes are also applied to AudioManager at once as a
 * fraction. Return plays a sound, saves through DoThreadSave and closes.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 设置: sound and music volume and the fight's bullet-chat switches, kept by LocalSave.
/// </summary>
public class UISetting : UIBase
{
    private Slider m_kSlider_Sound;
    private Slider m_kSlider_Music;
    private Toggle m_kToggle_DanMu_Text;
    private Toggle m_kToggle_DanMu_Hecheng;
    private Toggle m_kToggle_DanMu_Emoji;

    public override void Start(params object[] p)
    {
        base.Start(p);
        LocalSave.UserSetting kSetting = LocalSave.Instance.m_kSaveData.m_kUserSetting;

        // Volumes are saved on a 0–100 scale, as AudioManager reads them.
        m_kSlider_Sound = m_kRcScript.Get("Slider_Sound").GetComponent<Slider>();
        // The range is set before the value, because a Slider clamps to its default 0–1 range and
        // would cut a stored 70 down to 1.
        m_kSlider_Sound.minValue = 0;
        m_kSlider_Sound.maxValue = 100;
        // The value is assigned before the listener is added, so loading the stored value neither
        // writes it back nor calls AudioManager.
        m_kSlider_Sound.value = kSetting.m_iSound;
        m_kSlider_Sound.onValueChanged.AddListener(v =>
        {
            // (int) truncates, so 57.8 is stored as 57, while AudioManager gets 0.578.
            kSetting.m_iSound = (int)v;
            AudioManager.Instance.SetSoundValue(v / 100.0f);
        });

        m_kSlider_Music = m_kRcScript.Get("Slider_Music").GetComponent<Slider>();
        m_kSlider_Music.minValue = 0;
        m_kSlider_Music.maxValue = 100;
        m_kSlider_Music.value = kSetting.m_iMusic;
        m_kSlider_Music.onValueChanged.AddListener(v =>
        {
            kSetting.m_iMusic = (int)v;
            AudioManager.Instance.SetMusicValue(v / 100.0f);
        });

        m_kToggle_DanMu_Text = m_kRcScript.Get("Toggle_DanMu_Text").GetComponent<Toggle>();
        // As with the sliders, isOn is set before the listener is hooked up.
        m_kToggle_DanMu_Text.isOn = kSetting.m_bDanMu_Text;
        m_kToggle_DanMu_Text.onValueChanged.AddListener(b => kSetting.m_bDanMu_Text = b);

        m_kToggle_DanMu_Hecheng = m_kRcScript.Get("Toggle_DanMu_Hecheng").GetComponent<Toggle>();
        m_kToggle_DanMu_Hecheng.isOn = kSetting.m_bDanMu_Hecheng;
        m_kToggle_DanMu_Hecheng.onValueChanged.AddListener(b => kSetting.m_bDanMu_Hecheng = b);

        m_kToggle_DanMu_Emoji = m_kRcScript.Get("Toggle_DanMu_Emoji").GetComponent<Toggle>();
        m_kToggle_DanMu_Emoji.isOn = kSetting.m_bDanMu_Emoji;
        m_kToggle_DanMu_Emoji.onValueChanged.AddListener(b => kSetting.m_bDanMu_Emoji = b);

        m_kRcScript.Get("Button_Return").GetComponent<Button>().onClick.AddListener(onClickButtonReturn);
    }

    private void onClickButtonReturn()
    {
        AudioManager.Instance.PlayAudioEffect("Yinxiao_ui03", 10);
        // Changes made here reach disk only through this save, which runs before the screen
        // closes.
        LocalSave.Instance.DoThreadSave();
        End();
    }
}
