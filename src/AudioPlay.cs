using UnityEngine;

/// <summary>
/// Unity adds an AudioSource whenever this component is attached, so GetComponent in Start finds
/// one.
/// </summary>
[RequireComponent(typeof(AudioSource))]
public class AudioPlay : MonoBehaviour {
    //-------------------------------
    public static AudioPlay instance;
    //----------
    [SerializeField]
    AudioClip clickClip;
    [SerializeField]
    AudioClip touchClip;
    [SerializeField]
    AudioClip foundClip;
    //-------------------------------
    public AudioSource audio;
    //-------------------------------
    private void Awake()
    {
        // The first instance survives scene loads, and any later copy destroys itself.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }
    }

    // Use this for initialization
    void Start() {
        if (instance == null)
            instance = this;
        else if (instance != this)
            Destroy(gameObject);
        // The source is cached here, so the Play methods below need Start to have run first.
        audio = GetComponent<AudioSource>();
    }

    //--------------------PUBLIC METHODS-------------------
    //-------------
    public void PlayClick()
    {
            // PlayOneShot lets clips overlap instead of cutting off a sound that is still playing.
            audio.PlayOneShot(clickClip);
    }
    //-------------
    public void PlayTouch () 
    {
            audio.PlayOneShot(touchClip);
    }
    //-------------
    public void PlayFound()
    {
            audio.PlayOneShot(foundClip);
    }
}
