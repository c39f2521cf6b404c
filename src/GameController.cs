/*
 * Clears the Pause, GameOver and LevelClear PlayerPrefs keys in Start, then sets each to 1 on the
 * first Update, because the constructor turns every pending flag on.
 */
using System;
using UnityEngine;
[Serializable]
public class GameController : MonoBehaviour
{
    private bool pauseAd;
    private bool gameOverAd;
    private bool levelClearAd;
    public virtual void Start()
    {
        PlayerPrefs.SetInt("Pause", 0);
        PlayerPrefs.SetInt("GameOver", 0);
        PlayerPrefs.SetInt("LevelClear", 0);
    }

    public virtual void Update()
    {
        if (pauseAd)
        {
            PlayerPrefs.SetInt("Pause", 1);
            // Clearing the field means each key gets written once, not on every frame.
            pauseAd = false;
        }
        if (gameOverAd)
        {
            PlayerPrefs.SetInt("GameOver", 1);
            gameOverAd = false;
        }
        if (levelClearAd)
        {
            PlayerPrefs.SetInt("LevelClear", 1);
            levelClearAd = false;
        }
    }

    public virtual void Main()
    {
    }

    public GameController()
    {
        pauseAd = true;
        gameOverAd = true;
        levelClearAd = true;
    }

}
