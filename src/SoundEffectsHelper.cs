using UnityEngine;

/// Plays sound effects
public class SoundEffectsHelper : MonoBehaviour
{
  /// <summary>
  /// Set in Awake, so calls made before Awake runs, or with no instance in the scene, find Instance
  /// null.
  /// </summary>
  public static SoundEffectsHelper Instance;
    public AudioClip explosionSound;
  	public AudioClip MetalCollisionSound;
    public AudioClip WoodCollisionSound;
    public AudioClip ShoutSound;
    public AudioClip CarCollisionSound;
	public AudioClip DogBarkSound;
	/// <summary>
	/// Static and set just before each play; each effect sets its own level first, so volumes stay
	/// per effect.
	/// </summary>
	static float Volume;
  void Awake()
    {
        Instance = this;
    }
	public void DogBarkSoundEffect()
	{
		Volume=1f;
		 MakeSound(DogBarkSound);

	}
	
	public void explosionSoundEffect()
	{
		Volume=1f;
		 MakeSound(explosionSound);

	} 
	public void MetalCollisionSoundEffect()
  {
		// Metal and car collisions play at about a tenth of full volume.
		Volume=0.07f;
		 MakeSound(MetalCollisionSound); 
	
	}
	public void WoodCollisionSoundEffect()
	{
		Volume=1f;
	      MakeSound(WoodCollisionSound);

	}
  public void CarCollisionSoundEffect()
	{
		Volume=0.098f;
	    MakeSound(CarCollisionSound);

	}

   public void ShoutSoundEffect()
	{
		Volume=1f;
	     MakeSound(ShoutSound);

	}

    private void MakeSound(AudioClip originalClip)
    {
	
		// Effects play only while the menu's music setting is on.
		if(MenuButtons.Music1){
			/// it's easy to add AudioSource components to create the effect
			/// we don't need the audio source gameobject to do that!
			/// so let's play a sound directly!
			AudioSource.PlayClipAtPoint(originalClip, transform.position,Volume);

		}
    }
}
