/*
 * Each public Play method passes its own clip to PlaySound, which loads it into the one shared
 * AudioSource and starts it, so starting a sound replaces any clip still playing.
 */
using UnityEngine;

/// <summary>
/// Plays each game sound on one AudioSource; every method plays its own clip.
/// </summary>
public class SoundMaster : MonoBehaviour
{
    /// <summary>
    /// Must be set before any Play call; Scenes.Sounds gives it an AudioSource added to the same
    /// object.
    /// </summary>
    public AudioSource audioSource;

    public AudioClip landedOnPlatformSound;
    public AudioClip closeSound;
    public AudioClip openSound;
    public AudioClip selectSound;
    public AudioClip victorySound;
    public AudioClip deathSound;
    public AudioClip increasePlatformSound;
    public AudioClip scoreMsSound;
    public AudioClip purchaseSound;
    public AudioClip notEnoughCoinsSound;
    public AudioClip swordSound;

    public void PlayLandedOnPlatformSound() { PlaySound(landedOnPlatformSound); }
    public void PlayCloseSound() { PlaySound(closeSound); }
    public void PlayOpenSound() { PlaySound(openSound); }
    public void PlaySelectSound() { PlaySound(selectSound); }
    public void PlayVictorySound() { PlaySound(victorySound); }
    public void PlayDeathSound() { PlaySound(deathSound); }
    public void PlayIncreasePlatformSound() { PlaySound(increasePlatformSound); }
    public void PlayScoreMsSound() { PlaySound(scoreMsSound); }
    public void PlayPurchaseSound() { PlaySound(purchaseSound); }
    public void PlayNotEnoughCoinsSound() { PlaySound(notEnoughCoinsSound); }
    public void PlaySwordSound() { PlaySound(swordSound); }

    /// <summary>
    /// The clip is assigned before Play so that the source plays the requested sound and not the
    /// previous one.
    /// </summary>
    void PlaySound(AudioClip clip)
    {
        audioSource.clip = clip;
        audioSource.Play();
    }
}
