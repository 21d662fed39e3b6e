/*
 * Holds the audio clips and three sources. Background music uses one source, ordinary effects
 * share a second, and spin effects use a third, so a new ordinary effect replaces the one playing.
 */
using UnityEngine;

public class HR_SoundManager : MonoBehaviour
{
    public static HR_SoundManager Inst;

    [SerializeField] public AudioClip[] BG;
    [SerializeField] private AudioClip[] SFX;

    [SerializeField] public AudioSource BGAudio;
    [SerializeField] public AudioSource SFXAudio;
    [SerializeField] public AudioSource SFXAdio_spin;

    bool isStopBg = false;

    void Awake()
    {
        // The first instance to wake stays the shared one, and later ones leave Inst unchanged.
        if (Inst == null)
        {
            Inst = this;
        }
    }

    public void PlayBG(int clipID)
    {
        BGAudio.clip = BG[clipID];
        BGAudio.Play();
    }
    internal void StopBG()
    {
        BGAudio.Stop();
    }
    internal void StopSFX()
    {
        SFXAudio.Stop();
        SFXAdio_spin.Stop();
    }
    internal void PlaySFX(int clipID)
    {
        SFXAudio.clip = SFX[clipID];
        SFXAudio.Play();
    }

    internal void PlaySFX_SPIN(int clipID)
    {
        SFXAdio_spin.clip = SFX[clipID];       
        SFXAdio_spin.Play();
    }
    /// <summary>
    /// Muting covers background and ordinary effects only; the spin source keeps its own state.
    /// </summary>
    public void MuteUnmuteAudio(bool mute)
    {
        BGAudio.mute = mute;
        SFXAudio.mute = mute;
    }
}
