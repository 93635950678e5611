/*
 * Holds every game sound as its own AudioSource and plays or stops them by integer code. Awake
 * adds one AudioSource per clip to this GameObject. Start publishes the component through the
 * static instance and starts the looping background. playMusic maps codes to sources: 1 is the
 * button, 200 picks one of nine random clips, and 11 to 16 start a sound while their negatives
 * stop it. particle separately plays one of four hit particle systems found by name.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
	/// <summary>
	/// Assigned only in Start, after Awake has built the sources, so it is null for any caller that
	/// runs before this component's Start.
	/// </summary>
	public static AudioScript instance;
	public AudioClip bgClip;
	public AudioClip buttonSoundClip;
	public AudioClip randomSound1;
	public AudioClip randomSound2;
	public AudioClip randomSound3;
	public AudioClip randomSound4;
	public AudioClip randomSound5;
	public AudioClip randomSound6;
	public AudioClip randomSound7;
	public AudioClip randomSound8;
	public AudioClip randomSound9;
	public AudioClip touchDownSound;
	public AudioClip spraySound;
	public AudioClip busSound;
	public AudioClip sparkSound;
	public AudioClip drillSound;
	public AudioClip airFillSound;

	public string name = "below are list of sounds game sounds";
	AudioSource bgSource;
	AudioSource buttonSoundSource;
	AudioSource randomSource1;
	AudioSource randomSource2;
	AudioSource randomSource3;
	AudioSource randomSource4;
	AudioSource randomSource5;
	AudioSource randomSource6;
	AudioSource randomSource7;
	AudioSource randomSource8;
	AudioSource randomSource9;
	AudioSource touchDownSource;
	AudioSource spraySource;
	AudioSource busSource;
	AudioSource sparkSource;
	AudioSource drillSource;
	AudioSource airFillSource;

	void Start ()
	{
		instance = this;
		bgSource.Play ();
	}

	AudioSource getAudioSource (AudioClip clip, bool loop, bool playAwake, float vol)
	{
		AudioSource newSource = this.gameObject.AddComponent<AudioSource> ();
		newSource.clip = clip;
		newSource.loop = loop;
		newSource.playOnAwake = playAwake;
		newSource.volume = vol;
		return newSource;
	}

	void Awake ()
	{

		// Every source is built here, before any playMusic call. Only the background, spray, bus,
		// spark, drill and air fill sources loop, so they keep playing until their negative code
		// stops them.
		bgSource = getAudioSource (bgClip, true, true, 1.0f);
		// The button source plays once per press, unlike the background.
		buttonSoundSource = getAudioSource (buttonSoundClip, false, false, 1.0f);

		randomSource1 = getAudioSource (randomSound1, false, false, 2.0f);
		randomSource2 = getAudioSource (randomSound2, false, false, 2.0f);
		randomSource3 = getAudioSource (randomSound3, false, false, 2.0f);
		randomSource4 = getAudioSource (randomSound4, false, false, 2.0f);
		randomSource5 = getAudioSource (randomSound5, false, false, 2.0f);
		randomSource6 = getAudioSource (randomSound6, false, false, 2.0f);
		randomSource7 = getAudioSource (randomSound7, false, false, 2.0f);
		randomSource8 = getAudioSource (randomSound8, false, false, 2.0f);
		randomSource9 = getAudioSource (randomSound9, false, false, 2.0f);

		touchDownSource = getAudioSource (touchDownSound, false, false, 2.0f);
		spraySource = getAudioSource (spraySound, true, false, 2.0f);
		busSource = getAudioSource (busSound, true, false, 2.0f);
		sparkSource = getAudioSource (sparkSound, true, false, 2.0f);
		drillSource = getAudioSource (drillSound, true, false, 2.0f);
		airFillSource = getAudioSource (airFillSound, true, false, 2.0f);
	
	}

	public void particle ()
	{
		// Integer Range excludes the upper bound, so random is 1 to 4 and the name looked up is
		// Hit_01 to Hit_04.
		int random = UnityEngine.Random.Range (1, 5);

		// The chosen object must exist and be active with a ParticleSystem, or Find returns null
		// and this line throws.
		GameObject.Find ("Hit_0" + random).GetComponent<ParticleSystem> ().Play ();

	}

	/// <summary>
	/// Positive codes 11 to 16 start a sound and the same negative code stops it; codes not listed
	/// here are ignored.
	/// </summary>
	public void playMusic (int animation)
	{
		if (animation == 1)
			buttonSoundSource.Play ();
		else if (animation == 200) {
			// Yields 2 to 10 inclusive, nine values mapped in order to randomSource1 to
			// randomSource9; for example 6 plays randomSource5.
			int random = UnityEngine.Random.Range (2, 11);
			if (random == 2) {
				// A clip already playing is left alone instead of restarting, so a roll that lands
				// on it plays nothing this time.
				if (randomSource1.isPlaying == false) {
					randomSource1.Play ();
				} 

			} else if (random == 3) {
				if (randomSource2.isPlaying == false)
					randomSource2.Play ();
			} else if (random == 4) {
				if (randomSource3.isPlaying == false) {
					randomSource3.Play ();
				}
			} else if (random == 5) {
				if (randomSource4.isPlaying == false)
					randomSource4.Play ();
			} else if (random == 6) {
				if (randomSource5.isPlaying == false)
					randomSource5.Play ();
			} else if (random == 7) {
				if (randomSource6.isPlaying == false)
					randomSource6.Play ();
			} else if (random == 8) {
				if (randomSource7.isPlaying == false)
					randomSource7.Play ();
			} else if (random == 9) {
				if (randomSource8.isPlaying == false)
					randomSource8.Play ();
			} else if (random == 10) {
				if (randomSource9.isPlaying == false)
					randomSource9.Play ();
			} 
		} else if (animation == 11)
			touchDownSource.Play ();
		else if (animation == -11)
			touchDownSource.Stop ();

		else if (animation == 12) {
			// Spray alone among the looping sounds checks isPlaying first; the bus, spark, drill
			// and air fill codes call Play directly, which restarts a source that is already
			// playing.
			if (spraySource.isPlaying == false)
				spraySource.Play ();
		} else if (animation == -12)
			spraySource.Stop ();
		
		else if (animation == 13)
			busSource.Play ();
		else if (animation == -13)
			busSource.Stop ();
		
		else if (animation == 14)
			sparkSource.Play ();
		else if (animation == -14)
			sparkSource.Stop ();
		
		else if (animation == 15)
			drillSource.Play ();
		else if (animation == -15)
			drillSource.Stop ();
		
		else if (animation == 16)
			airFillSource.Play ();
		else if (animation == -16)
			airFillSource.Stop ();
		
	}
	
}
