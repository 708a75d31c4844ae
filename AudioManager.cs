/*
 * Plays background music and sound effects through the AudioSource components on the main camera.
 * The first source is kept for music, and the rest form a round-robin pool for effects. Clips are
 * loaded from the "audio" bundle on first use and cached by name for both kinds of sound. Start
 * must run before the other calls, because it finds the sources and applies the saved volumes. A
 * forced background track plays and then, near its end, hands back to the most recently requested
 * track.
 */
using Common;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

public class AudioManager
{
    public AudioManager()
    {
    }

    private static AudioManager _instance;
    /// <summary>
    /// Created on first access.
    /// </summary>
    public static AudioManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AudioManager();
            }
            return _instance;
        }
    }

    AudioSource m_kBKAudioSource;

    List<AudioSource> m_kAudioSourceEffectList;

    /// <summary>
    /// 当正在播放新的背景音乐(UI界面)
    /// </summary>
    bool m_bPlayUIBackgroundMusic;

    string m_kBackgroundMusicAudioName;

    int m_iCurrentAudioSourceEffectIndex;

    Dictionary<string, AudioClip> m_kSoundDictionary = new Dictionary<string, AudioClip>();

    public void Start()
    {
        AudioSource[] sources = Camera.main.GetComponents<AudioSource>();
        // Needs at least one AudioSource on the camera; index 0 becomes the music source.
        m_kBKAudioSource = sources[0];

        m_kAudioSourceEffectList = new List<AudioSource>();
        for(int i = 1; i < sources.Length; i++)
        {
            m_kAudioSourceEffectList.Add(sources[i]);
        }

        m_iCurrentAudioSourceEffectIndex = 0;

        // Saved settings run from 0 to 100 and are scaled to Unity's 0 to 1 volume, e.g. 80
        // becomes 0.8.
        SetSoundValue(LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iSound / 100.0f);
        SetMusicValue(LocalSave.Instance.m_kSaveData.m_kUserSetting.m_iMusic / 100.0f);

        m_kBackgroundMusicAudioName = null;
        m_bPlayUIBackgroundMusic = false;
    }

    public void SetSoundValue(float num)
    {
        for(int i = 0; i < m_kAudioSourceEffectList.Count; i++)
        {
            m_kAudioSourceEffectList[i].volume = num;
        }
    }

    public void SetMusicValue(float num)
    {
        m_kBKAudioSource.volume = num;
    }

    public void End()
    {
    }

    public void StopBKMusic()
    {
        m_kBackgroundMusicAudioName = null;
        m_bPlayUIBackgroundMusic = false;
        m_kBKAudioSource.Stop();
    }

    public async void PlayBKMusic(string audioName = "", bool bForce = false)
    {
        // An empty name stops playback but keeps the recorded name and the forced flag.
        if (audioName == "")
        {
            m_kBKAudioSource.Stop();
            return;
        }

        // Requesting the clip that is already playing does nothing.
        if (m_kBKAudioSource.isPlaying && m_kBKAudioSource.clip.name == audioName)
        {
            return;
        }

        // The name is recorded before the forced-track check, so while a forced track plays, the
        // latest request is the one that resumes afterwards.
        m_kBackgroundMusicAudioName = audioName;
        if (m_bPlayUIBackgroundMusic)
        {
            return;
        }

        if (!m_kSoundDictionary.TryGetValue(audioName, out var kAudioClip))
        {
            kAudioClip = BundleManager.Instance.LoadAsset("audio", audioName) as AudioClip;
            if (kAudioClip == null)
            {
                Debug.LogWarning(string.Format("未能找到Audio资源 '{0}': audio", audioName));
                return;
            }
            m_kSoundDictionary.Add(audioName, kAudioClip);
        }

        m_kBKAudioSource.clip = kAudioClip;
        m_kBKAudioSource.Play();

        if (!bForce)
        {
            return;
        }

        m_bPlayUIBackgroundMusic = true;
        // Waits until about one second before the forced clip ends, e.g. 4000 ms for a 5-second
        // clip.
        await Task.Delay((int)((kAudioClip.length - 1.0f) * 1000));

        // StopBKMusic clears the name and flag during the wait, which cancels the handover.
        if (m_kBackgroundMusicAudioName == null || !m_bPlayUIBackgroundMusic)
        {
            return;
        }

        m_bPlayUIBackgroundMusic = false;
        PlayBKMusic(m_kBackgroundMusicAudioName, false);
    }

    public void PlayAudioEffect(string audioEffectName, int iWeight = 0)
    {
        if(audioEffectName == null)
        {
            return;
        }
        if(string.IsNullOrEmpty(audioEffectName))
        {
            return;
        }
        if(!m_kSoundDictionary.TryGetValue(audioEffectName, out AudioClip kAudioClip))
        {
            kAudioClip = BundleManager.Instance.LoadAsset("audio", audioEffectName) as AudioClip;
            if(kAudioClip == null)
            {
                return;
            }
            m_kSoundDictionary.Add(audioEffectName, kAudioClip);
        }

        // Each effect takes the next source in turn, wrapping to 0; with three effect sources, the
        // fourth effect replaces the clip on the first.
        m_kAudioSourceEffectList[m_iCurrentAudioSourceEffectIndex].clip = kAudioClip;
        m_kAudioSourceEffectList[m_iCurrentAudioSourceEffectIndex].Play();

        ++m_iCurrentAudioSourceEffectIndex;
        if(m_iCurrentAudioSourceEffectIndex >= m_kAudioSourceEffectList.Count)
        {
            m_iCurrentAudioSourceEffectIndex = 0;
        }
    }

    public void Update(float dt)
    {
    }
}
