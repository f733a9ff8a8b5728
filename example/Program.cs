/*
 * Builds a small scene of stub components, then drives it frame by frame and prints what the UI
 * shows at each step. Scene puts SoundFXCtrl, AudioSource, UICtrl and GameManager on one
 * GameObject and fills UICtrl's panels, widgets and named sprites. GameManager is added last, and
 * its Start opens the prepare UI only on the first frame, after all fields are set. Main then
 * walks one round: click, spin, play, score, game over and a new round.
 */
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    public static UICtrl Scene()
    {
        GameObject canvas = new GameObject();
        SoundFXCtrl sound = canvas.AddComponent<SoundFXCtrl>();
        sound.source = canvas.AddComponent<AudioSource>();
        // The order of the clips fixes the indices PlaySound takes: 0 pop, 1 crash, 2 lever.
        sound.clips = Named<AudioClip>("pop", "crash", "lever");
        UICtrl ui = canvas.AddComponent<UICtrl>();
        ui.PrepareUI = new GameObject();
        ui.InGameUI = new GameObject();
        ui.EndGameUI = new GameObject();
        // Only the prepare panel starts active, and Show prints nothing for a panel whose
        // activeSelf is false.
        ui.InGameUI.SetActive(false);
        ui.EndGameUI.SetActive(false);
        ui.ingameTutorial = Make<Text>();
        ui.ingameScore = Make<Text>();
        ui.endgameScore = Make<Text>();
        ui.machine = Make<Image>();
        ui.machineDisp = Make<Image>();
        ui.machineState = Named<Sprite>("idle", "on");
        // Three content sprites give GetRandomMode a range of 0 to 2.
        ui.machineContent = Named<Sprite>("comets", "jet", "shoot");
        ui.machineText = new GameObject();
        canvas.AddComponent<GameManager>();
        return ui;
    }

    /// <summary>
    /// Each widget gets its own GameObject, so hiding one, such as machineDisp, leaves the others
    /// active.
    /// </summary>
    static T Make<T>() where T : Component, new()
    {
        return new GameObject().AddComponent<T>();
    }

    static T[] Named<T>(params string[] names) where T : Object, new()
    {
        return System.Array.ConvertAll(names, name => new T { name = name });
    }

    public static void Run(float seconds)
    {
        // Time advances in 0.01 s float steps, so Run(0.1f) gives about ten frames and Run(0)
        // gives none.
        for (float time = 0; time < seconds; time += 0.01f)
        {
            MonoBehaviour.Frame(0.01f);
        }
    }

    static void Show(UICtrl ui, float seconds, string moment)
    {
        Run(seconds);
        System.Console.WriteLine(moment + ": " + (ui.PrepareUI.activeSelf ? "machine " + ui.machine.sprite.name
            + (ui.machineDisp.gameObject.activeSelf ? ", display " + ui.machineDisp.sprite.name : ", text") : "")
            + (ui.InGameUI.activeSelf ? "score " + ui.ingameScore.text + ", hint "
            + (ui.ingameTutorial.enabled ? ui.ingameTutorial.text : "hidden") : "")
            + (ui.EndGameUI.activeSelf ? "game over, score " + ui.endgameScore.text : ""));
    }

    static void Main()
    {
        UICtrl ui = Scene();
        Show(ui, 0.1f, "start");
        ui.PrepareActive();
        Show(ui, 0.2f, "click the machine");
        Show(ui, 1f, "spinning");
        Show(ui, 2f, "mode drawn");
        Show(ui, 3f, "playing the drawn mode");
        GameManager.instance.score = 120;
        Show(ui, 0.1f, "score 120");
        Show(ui, 8f, "8 s later");
        ui.EnableGameOverUI(GameManager.instance.score);
        Show(ui, 0, "game over");
        ui.CloseGameOverUI();
        ui.DisplayPrepareUI();
        Show(ui, 0.1f, "new round");
    }
}
