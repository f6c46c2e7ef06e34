/*
 * Keeps one AudioSource per sound effect on a single object that survives scene loads, and lets
 * any code start or stop an effect through static methods that take a mySounds value. Awake makes
 * the first instance the one reached through Instance and destroys the game object of any later
 * copy. The play and stop methods go through Instance, so they work only after an Awake has run.
 * Both methods map each enum value to the same AudioSource field.
 */
using UnityEngine;

public class BgSoundController : MonoBehaviour
{
    public enum mySounds
    {
        /// <summary>
        /// Numbering starts at 1, so 0 names no sound. A 0 cast to mySounds matches no case in
        /// either method and does nothing.
        /// </summary>
        ktowelSounds=1,
        kshowerSounds,
        khairDryrSounds,
        kbubbleSounds,
        ksoapSounds,
        ktweezersSounds,
        kLazerSounds,
        keyeShadow,
        keyeLinear,
        keyeLash,
        kclapping,
        kpimple
       
    }
     
    public GameObject SoundManger;
    /// <summary>
    /// Stays null until the first Awake runs. A static play or stop call before then throws a
    /// NullReferenceException when it reads a field through Instance.
    /// </summary>
    private static BgSoundController instance=null ;
    public static BgSoundController Instance
    {
        get { return instance; }

    }
    void Awake()
    {
        // With bool operands, & evaluates both comparisons. It gives the same result as &&.
        if (instance != null & instance != this)
        {
            // Destroys the whole game object of the duplicate, not just this component. The
            // original instance and its AudioSources keep working.
            Destroy(this.gameObject);
        }
        else
        {
            instance = this;            
            // Keeps this object, and the AudioSources it holds, alive when a new scene loads. That
            // is why a scene that loads later and contains another copy ends up in the destroy
            // branch.
            DontDestroyOnLoad(this.gameObject);
        }
    }

  /// <summary>
  /// These are set in the Inspector. If one is left empty, playing or stopping its sound throws.
  /// </summary>
  public   AudioSource towelSound;
  public   AudioSource showerSound;
  public   AudioSource dryrSounds;
  public   AudioSource bubbleSound;
  public   AudioSource soapSound;
  public   AudioSource lazerSound;
  public   AudioSource tweezerSound;
  public   AudioSource eyeShadowSound;
  public   AudioSource eyeLinerSound;
  public   AudioSource eyeLashSound;
  public   AudioSource clappingSound;
  public   AudioSource pimpleSound;
    /// <summary>
    /// Calling Play on an AudioSource that is already playing starts its clip again from the
    /// beginning. keyeLinear maps to eyeLinerSound.
    /// </summary>
    public static void playSoundEffect(mySounds sounds)
    {

        switch (sounds)
        {
            case mySounds.ktowelSounds:
                {
                    Instance.towelSound.Play();
                }
                break;
         

            case mySounds.kshowerSounds:
                {
                    Instance.showerSound.Play();
                }
                break;

            case mySounds.khairDryrSounds:
                {
                    Instance.dryrSounds.Play();
                }
                break;

            case mySounds.kbubbleSounds:
                {
                    Instance.bubbleSound.Play();
                }
                break;

            case mySounds.ksoapSounds:
                {
                    Instance.soapSound.Play();
                }
                break;

            case mySounds.ktweezersSounds:
                {
                    Instance.tweezerSound.Play();
                }
                break;
                
             
	case mySounds.kLazerSounds:
              {
		Instance.lazerSound.Play();
              }
              break;
                case mySounds.keyeShadow: {
                    Instance.eyeShadowSound.Play();
                }
                break;
                case mySounds.keyeLinear: {
                    Instance.eyeLinerSound.Play();
                }
                break;
                case mySounds.keyeLash: {
                    Instance.eyeLashSound.Play();
                }
                break;

                case mySounds.kclapping: {
                    Instance.clappingSound.Play();
                }
                break;

                case mySounds.kpimple: {
                    Instance.pimpleSound.Play();
                }
                break;



            // Reached only by integer values outside 1 to 12 that have been cast to mySounds.
            default: {
                    break;
                }
        }

    }


    /// <summary>
    /// Uses the same enum-to-field mapping as playSoundEffect. A value with no case is ignored
    /// because no branch matches.
    /// </summary>
    public static void  stopSoundEffect(mySounds sounds)
    {
        switch (sounds)
        {
            case mySounds.ktowelSounds:
                {
                    Instance.towelSound.Stop();
                }
                break;
         

            case mySounds.kshowerSounds:
                {
                    Instance.showerSound.Stop();
                }
                break;

            case mySounds.khairDryrSounds:
                {
                    Instance.dryrSounds.Stop();
                }
                break;

            case mySounds.kbubbleSounds:
                {
                    Instance.bubbleSound.Stop();
                }
                break;

            case mySounds.ksoapSounds:
                {
                    Instance.soapSound.Stop();
                }
                break;

            case mySounds.ktweezersSounds:
                {
                    Instance.tweezerSound.Stop();
                }
                break;
	case mySounds.kLazerSounds:
              {
		Instance.lazerSound.Stop();
              }
              break;
                case mySounds.keyeShadow: {
                    Instance.eyeShadowSound.Stop();
                }
                break;
                case mySounds.keyeLinear: {
                    Instance.eyeLinerSound.Stop();
                }
                break;
                case mySounds.keyeLash: {
                    Instance.eyeLashSound.Stop();
                }
                break;

                case mySounds.kclapping: {
                    Instance.clappingSound.Stop();
                }
                break;

                case mySounds.kpimple: {
                    Instance.pimpleSound.Stop();
                }
                break;

        }
    }
}
