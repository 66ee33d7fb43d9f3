// Music and sounds, kept across scenes; the clips are blank placeholders.
using UnityEngine;

public class Music : MonoBehaviour {
	private static Music instance;
	public AudioClip[] musics = new AudioClip[5];//0封面，1+章节
	public AudioClip[] sounds = new AudioClip[1];//0点击
	public int curMusic = -1;
	private AudioSource bgm;
	private AudioSource sound;

	/// <summary>
	/// Created on first call and kept across scene loads. AddComponent runs Awake at once, so both
	/// audio sources exist before the instance is returned.
	/// </summary>
	public static Music Instance(){
		if(instance == null){
			GameObject obj = new GameObject("Music");
			DontDestroyOnLoad(obj);
			instance = obj.AddComponent<Music>();
		}
		return instance;
	}

	void Awake(){
		for(int i = 0; i < musics.Length; i++)
			musics[i] = AudioClip.Create("music" + i, 1, 1, 44100, false);
		for(int i = 0; i < sounds.Length; i++)
			sounds[i] = AudioClip.Create("sound" + i, 1, 1, 44100, false);
		bgm = gameObject.AddComponent<AudioSource>();
		bgm.loop = true;
		bgm.mute = !yinyue;
		sound = gameObject.AddComponent<AudioSource>();
	}

	public bool yinyue {
		// A missing key reads as 1, so music and sound start on.
		get { return PlayerPrefs.GetInt("yinyue", 1) == 1; }
		set { PlayerPrefs.SetInt("yinyue", value ? 1 : 0); bgm.mute = !value; }
	}

	public bool yinxiao {
		get { return PlayerPrefs.GetInt("yinxiao", 1) == 1; }
		set { PlayerPrefs.SetInt("yinxiao", value ? 1 : 0); }
	}

	public void playMusic(int id){
		// Asking for the track already playing does not restart it.
		if(curMusic == id)
			return;
		curMusic = id;
		bgm.clip = musics[id];
		bgm.Play();
	}

	public void playSound(int id){
		if(yinxiao)
			sound.PlayOneShot(sounds[id]);
	}
}
