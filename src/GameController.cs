/*
 * Drives the menu flow from UI button handlers. A start press spins the splash art and, after a
 * one-second coroutine, reveals the main panel. Each topic handler hides the main panel and opens
 * its entry in gamePanels. Each game handler hides every panel, then activates that game's canvas
 * and game object. The back handler removes tagged spawned objects and returns to the main panel.
 * Topic and game openings share one counter that shows an interstitial on every third call.
 */
using UnityEngine;
using System.Collections;

public class GameController : MonoBehaviour {

    /// <summary>
    /// Starting at 1 means the first two openings show no ad and the third does.
    /// </summary>
    private int adIndex = 1;

    public GameObject splashImage;
    public GameObject startButton;

    public GameObject mainPanel;

    /// <summary>
    /// Indexed by the constants below. Entries 0 to 7 are the topic panels opened from the main
    /// panel, and 8 to 21 pair each game's canvas with its game object. The array must therefore
    /// hold at least 22 entries in this order.
    /// </summary>
    public GameObject[] gamePanels;
    public GameObject[] gameButtons;
    public AudioClip clickAudio;

    // main panels
    private int LETTERS = 0;
    private int NUMBERS = 1;
    private int NOTES = 2;
    private int ANIMALS = 3;
    private int FRUIT = 4;
    private int SHAPES = 5;
    private int DAYS = 6;
    private int COLORS = 7;

    // game panels
    private int LETTERS_GAME_CANVAS = 8;
    private int LETTERS_GAME = 9;
    private int NUMBERS_GAME_CANVAS = 10;
    private int NUMBERS_GAME = 11;
    private int ANIMALS_GAME_CANVAS = 12;
    private int ANIMALS_GAME = 13;
    private int CALENDAR_GAME_CANVAS = 14;
    private int CALENDAR_GAME = 15;
    private int SHAPE_GAME_CANVAS = 16;
    private int SHAPE_GAME = 17;
    private int FRUIT_GAME_CANVAS = 18;
    private int FRUIT_GAME = 19;
    private int COLOR_GAME_CANVAS = 20;
    private int COLOR_GAME = 21;

    /// <summary>
    /// Called only from WaitAndStart, after the spin animations have had time to play.
    /// </summary>
    private void SendSplash()
    {
        mainPanel.SetActive(true);
        startButton.SetActive(false);
        splashImage.SetActive(false);
    }

    private void SendButtons()
    {
        mainPanel.SetActive(false);
    }

    private void BringButtons()
    {
        mainPanel.SetActive(true);
    }

    private void PlayClick()
    {
        AudioSource.PlayClipAtPoint(clickAudio, new Vector3(0,0,-10));
    }

    public void StartButtonPress()
    {
        // iTween's RotateBy amount counts in full turns, so z = 1 spins the splash image one
        // revolution.
        iTween.RotateBy(splashImage, 
            iTween.Hash(
            "z", 1,
            "easeType", "easeInOutBack"));
        iTween.RotateBy(startButton, 
            iTween.Hash(
            "z", 1,
            "easeType", "easeInOutBack"));
        // 0.4 is the level that the back and game handlers also restore. Only NotesButtonPress
        // sets it to 0.
        GetComponent<AudioSource>().volume = 0.4f;
        PlayClick();
        StartCoroutine(WaitAndStart(1f));
    }

    /// <summary>
    /// Yielding for waitTime lets the spins play before the splash is swapped for the main panel.
    /// </summary>
    IEnumerator WaitAndStart(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        SendSplash();
    }

    /// <summary>
    /// Zeroing the panel image's alpha before activation opens the panel with a transparent
    /// background. The other seven topic handlers repeat these steps with their own index.
    /// </summary>
    public void LettersButtonPress()
    {
        PlayClick();        
        mainPanel.SetActive(false);
        Color color = gamePanels[LETTERS].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[LETTERS].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[LETTERS].SetActive(true);
        // Topic openings count toward the same ad cadence as game openings.
        LetItShowAnInterstitial();
    }

    public void NumbersButtonPress()
    {
        PlayClick();
        mainPanel.SetActive(false);
        Color color = gamePanels[NUMBERS].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[NUMBERS].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[NUMBERS].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void NotesButtonPress()
    {
        PlayClick();
        // Only this topic silences the controller's own AudioSource. It stays silent until a back
        // or game handler sets it to 0.4 again.
        GetComponent<AudioSource>().volume = 0f;
        mainPanel.SetActive(false);
        Color color = gamePanels[NOTES].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[NOTES].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[NOTES].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void AnimalsButtonPress()
    {
        PlayClick();
        mainPanel.SetActive(false);
        Color color = gamePanels[ANIMALS].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[ANIMALS].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[ANIMALS].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void FruitButtonPress()
    {
        PlayClick();
        mainPanel.SetActive(false);
        Color color = gamePanels[FRUIT].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[FRUIT].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[FRUIT].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void ShapesButtonPress()
    {
        PlayClick();
        mainPanel.SetActive(false);
        Color color = gamePanels[SHAPES].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[SHAPES].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[SHAPES].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void DaysButtonPress()
    {
        PlayClick();
        mainPanel.SetActive(false);
        Color color = gamePanels[DAYS].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[DAYS].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[DAYS].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void ColorsButtonPress()
    {
        PlayClick();
        mainPanel.SetActive(false);
        Color color = gamePanels[COLORS].GetComponent<UnityEngine.UI.Image>().color;
        color.a = 0;
        gamePanels[COLORS].GetComponent<UnityEngine.UI.Image>().color = color;
        gamePanels[COLORS].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void BackButtonPressed()
    {
        PlayClick();
        // Spawned objects are removed here only if they are active and carry the GameStaffs tag.
        // Any others survive the return to the menu.
        GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("GameStaffs");
        foreach(GameObject go in gameObjects)
        {
            Destroy(go);
        }
            
        GetComponent<AudioSource>().volume = 0.4f;

        // Every panel is switched off, topic and game alike, so back works from any screen.
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        mainPanel.SetActive(true);
    }

    public void LetterGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        // Clearing all panels first leaves only this game's canvas and object active. The other
        // game handlers follow the same pattern with their own index pair.
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[LETTERS_GAME_CANVAS].SetActive(true);
        gamePanels[LETTERS_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void NumberGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[NUMBERS_GAME_CANVAS].SetActive(true);
        gamePanels[NUMBERS_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void AnimalGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[ANIMALS_GAME_CANVAS].SetActive(true);
        gamePanels[ANIMALS_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void CalendarGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[CALENDAR_GAME_CANVAS].SetActive(true);
        gamePanels[CALENDAR_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void ShapesGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[SHAPE_GAME_CANVAS].SetActive(true);
        gamePanels[SHAPE_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void FruitGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[FRUIT_GAME_CANVAS].SetActive(true);
        gamePanels[FRUIT_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void ColorGameButtonPressed()
    {
        PlayClick();
        GetComponent<AudioSource>().volume = 0.4f;
        for (int i = 0; i < gamePanels.Length; ++i)
        {
            gamePanels[i].SetActive(false);
        }
        gamePanels[COLOR_GAME_CANVAS].SetActive(true);
        gamePanels[COLOR_GAME].SetActive(true);
        LetItShowAnInterstitial();
    }

    public void MainSceneCall()
    {
        // Reloads the scene with build index 0.
        Application.LoadLevel(0);
    }
    void LetItShowAnInterstitial()
    {
        // adIndex is tested before it is incremented. Values 1, 2, 3, 4 give no ad, no ad, ad, no
        // ad, so every third call shows one.
        if (adIndex % 3 == 0)
        {
            InterstitialManager.ShowAd();
        }
        adIndex++;
    }
}
