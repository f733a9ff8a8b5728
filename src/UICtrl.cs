/*
 * Runs the game's three UI phases: a prepare screen that spins through content sprites, the
 * in-game HUD with score and tutorial hint, and the game-over panel. Awake publishes the component
 * as a static instance. PrepareActive starts a coroutine that cycles sprites, shows the mode
 * chosen by GameManager for three seconds, then closes the prepare screen and starts that mode.
 * Update refreshes the live score and counts down the hint.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class UICtrl : MonoBehaviour
{
    /** INGAME */
    public static UICtrl instance;
    public GameObject PrepareUI;
    public GameObject InGameUI;
    public GameObject EndGameUI;
    public Text ingameTutorial;
    public Text ingameScore;
    public Text endgameScore;
    public Image machine;
    public Image machineDisp;
    public Sprite[] machineState;
    public Sprite[] machineContent;
    public GameObject machineText;
    /// <summary>
    /// Seconds left before the tutorial text hides; EnableInGameUI resets it to 8.
    /// </summary>
    float TutorialTime = 8;
    int loopCount;
    /// <summary>
    /// Last machineContent index shown during spinning; it persists across spins and is not set to
    /// the chosen result.
    /// </summary>
    int currentIndex;

    void Awake()
    {
        instance = this;
    }

    void Update()
    {
        if (InGameUI.activeSelf)
        {
            // Appending string.Empty converts the score to text every frame while the HUD is
            // active.
            ingameScore.text = GameManager.instance.currentScore() + string.Empty;
        }

        // Once TutorialTime reaches zero, the countdown stops until EnableInGameUI resets it.
        if(ingameTutorial.enabled && TutorialTime > 0)
        {
            TutorialTime -= Time.deltaTime;
            if(TutorialTime <= 0)
            {
                ingameTutorial.enabled = false;
            }
        }
    }

    public void EnableInGameUI(int gameMode)
    {
        ingameScore.text = "0";
        InGameUI.SetActive(true);
        ingameTutorial.enabled = true;
        TutorialTime = 8f;
        // Modes other than 0 to 2 keep the previous tutorial text.
        switch (gameMode)
        {
            case 0:
                ingameTutorial.text = "CLICK on a COMET and HOLD to generate gravity force";
                break;
            case 1:
                ingameTutorial.text = "CLICK to use your JET";
                break;
            case 2:
                ingameTutorial.text = "CLICK to SHOOT";
                break;
        }
    }
    public void EnableGameOverUI(int score)
    {
        endgameScore.text = score+string.Empty;
        InGameUI.SetActive(false);
        EndGameUI.SetActive(true);
    }

    public void CloseGameOverUI()
    {
        EndGameUI.SetActive(false);
    }

    /* PREPARE UI */

    public void DisplayPrepareUI()
    {
        // Returns the prepare screen to its idle state: prompt text shown, display hidden,
        // machineState[0] sprite.
        machineDisp.gameObject.SetActive(false);
        PrepareUI.SetActive(true);
        machineText.SetActive(true);
        machine.sprite = machineState[0];
    }

    public void ClosePrepareUI()
    {
        PrepareUI.SetActive(false);
    }

    /// <summary>
    /// The sprites advance 10 times at 0.15 s, then 6 at 0.05 s, then 12 at 0.04 s, for about 2.28
    /// s of spinning. Each step wraps currentIndex to 0 at machineContent.Length.
    /// </summary>
    IEnumerator StartRandomContent()
    {
        loopCount = 0;
        while (loopCount < 10)
        {
            yield return new WaitForSeconds(0.15f);
            currentIndex += 1;
            if (currentIndex == machineContent.Length)
            {
                currentIndex = 0;
            }
            machineDisp.sprite = machineContent[currentIndex];
            loopCount += 1;
        }
        loopCount = 0;
        while (loopCount < 6)
        {
            yield return new WaitForSeconds(0.05f);
            currentIndex += 1;
            if (currentIndex == machineContent.Length)
            {
                currentIndex = 0;
            }
            machineDisp.sprite = machineContent[currentIndex];
            loopCount += 1;
        }
        loopCount = 0;
        while (loopCount < 12)
        {
            yield return new WaitForSeconds(0.04f);
            currentIndex += 1;
            if (currentIndex == machineContent.Length)
            {
                currentIndex = 0;
            }
            machineDisp.sprite = machineContent[currentIndex];
            loopCount += 1;
        }
        // The mode number is used directly as a machineContent index, so the sprite order must
        // match the modes.
        int result = GameManager.instance.GetRandomMode();
        machineDisp.sprite = machineContent[result];
        yield return new WaitForSeconds(3.0f);
        ClosePrepareUI();
        GameManager.instance.StartGameMode(result);
    }

    public void PrepareActive()
    {
        // An active machineText blocks a second spin while one runs; DisplayPrepareUI shows it
        // again.
        if (machineText.activeSelf)
        {
            machineText.SetActive(false);
            machineDisp.gameObject.SetActive(true);
            machine.sprite = machineState[1];
            SoundFXCtrl.instance.PlaySound(2, 1f);
            StartCoroutine(StartRandomContent());
        }
    }
}

public enum GameStatus
{
    prepare,
    ingame,
    gameover,
}

public enum RelativePosition
{
    up,
    down,
    right,
    left,
}
