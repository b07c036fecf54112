using UnityEngine;

/// <summary>
/// Each character has four skill sounds: far attack, wide punch (CHRn_SKILLSOUND), call and big,
/// so Util_Game.Get_ChrSoundIndex gives 4 per character.
/// </summary>
public enum CM_SOUND
{
	EFF_BUTTON = 0,
	CHR1_FARATTACK, CHR1_SKILLSOUND, CHR1_CALL, CHR1_BIG,
	CHR2_FARATTACK, CHR2_SKILLSOUND, CHR2_CALL, CHR2_BIG,
	CHR3_FARATTACK, CHR3_SKILLSOUND, CHR3_CALL, CHR3_BIG,
	CHR4_FARATTACK, CHR4_SKILLSOUND, CHR4_CALL, CHR4_BIG,
	CHR5_FARATTACK, CHR5_SKILLSOUND, CHR5_CALL, CHR5_BIG,
}

/// <summary>
/// The sound player on one AudioSource. There are no sound files, so each sound is a blank clip
/// named after it.
/// </summary>
public class Sound_Mgmt : MonoBehaviour
{
	private AudioSource m_audio;

	void Awake()
	{
		BaseGame.sound = this;
		m_audio = gameObject.AddComponent<AudioSource>();
	}

	public void Play_OneShot(CM_SOUND _sound)
	{
		m_audio.PlayOneShot(AudioClip.Create(_sound.ToString(), 1, 1, 44100, false));
	}

	public void Play_MultySound(CM_SOUND _sound)
	{
		Play_OneShot(_sound);
	}

	public void Pause_MainPlay()
	{
		m_audio.Pause();
	}

	public void Reaume_MainPlay()
	{
		m_audio.UnPause();
	}
}
