/*
 * Keeps the score and a static instance. Start opens the prepare UI, and StartGameMode zeroes the
 * score before it shows the in-game UI.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    public static GameManager instance;
    public int score;

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        UICtrl.instance.DisplayPrepareUI();
    }

    public int currentScore()
    {
        return score;
    }

    public int GetRandomMode()
    {
        // The upper bound is exclusive, so three content sprites give 0, 1 or 2.
        return Random.Range(0, UICtrl.instance.machineContent.Length);
    }

    public void StartGameMode(int gameMode)
    {
        score = 0;
        UICtrl.instance.EnableInGameUI(gameMode);
    }
}
