// The start's run of the older map prototype (--prototype): loads its scene (build index 4) instead of scene 0, taps once
// for the menu, lets the baby stand on the ground at its life event, presses Choice there, jumps, and scrolls the map,
// printing what happens: the tiles laid and removed, the map's step, the menu, the event taken, the jump and landing.
using System.Globalization;
using System.Linq;
using UnityEngine;

/// <summary>
/// Drives the prototype scene with scripted input and logs what it sees; when the scene does not
/// react, a step returns 1 through Stop, otherwise the run quits, saves and returns 0.
/// </summary>
public static class PrototypeHost
{
    /// <summary>
    /// The invariant culture keeps decimals printed with a dot on any machine locale.
    /// </summary>
    static void Out(string format, params object[] args) => Host.Out("[proto] " + string.Format(CultureInfo.InvariantCulture, format, args));

    /// <summary>
    /// Uses the local position, rounded to one decimal: x 12.345, y -3 prints "(12.3, -3)".
    /// </summary>
    static string At(GameObject go) => string.Format(CultureInfo.InvariantCulture, "({0:0.#}, {1:0.#})", go.transform.localPosition.x, go.transform.localPosition.y);

    static int Stop(string what)
    {
        Host.Out("[host] stopped: " + what);
        return 1;
    }

    public static int Run()
    {
        // The build list is registered before the first load so that every scene load is logged.
        Scenes.Register(name => Host.Out("[host] scene loaded: " + name));
        EngineHost.LoadScene(Scenes.PrototypeIndex);
        EngineHost.Step();
        VariableManager vars = VariableManager.Instance;
        ScenesManager map = GameObject.Find("UI Root/Scenes").GetComponent<ScenesManager>();
        Character character = GameObject.Find("CharacterManager").GetComponent<Character>();
        GameObject baby = GameObject.Find("UI Root/Player_Character"), nurse = GameObject.Find("UI Root/Nurse");
        TileMove[] tiles = map.GetComponentsInChildren<TileMove>();
        // Zero-based index of the first tile holding an EventObjectManager, or -1 if there is
        // none; the log adds one, so -1 prints as tile 0 with position "-".
        int onTile = System.Array.FindIndex(tiles, t => t.GetComponentInChildren<EventObjectManager>() != null);
        // tiles[0] is read without a check, so the scene must lay at least one tile.
        Out("tiles laid: {0} at x {1} (sprite {2}); an event on tile {3} at {4}", tiles.Length, string.Join(", ", tiles.Select(t => t.transform.localPosition.x)),
            tiles[0].GetComponent<UI2DSprite>().sprite2D.name, onTile + 1, onTile < 0 ? "-" : At(tiles[onTile].GetComponentInChildren<EventObjectManager>().gameObject));
        Out("map step {0} (tiles counted {1})", vars.mapStep, vars.entireCount);
        Out("baby made: {0} at {1}", baby.name, At(baby));

        EngineHost.Tap();
        // Two frames let the tap build the menu before it is looked up by path.
        EngineHost.Step(2);
        GameObject jump = GameObject.Find("UI Root/Menu_Jump");
        if (jump == null) return Stop("the first tap built no menu");
        Out("tap: menu built: {0} at {1}, {2}; scene state {3}", jump.name, At(jump),
            GameObject.Find("UI Root/Letter_Intro(Clone)") != null ? "the intro letter shown" : "no intro letter", vars.sceneState);

        // 1.2 seconds of engine time let the title fade and the baby come to stand on the ground
        // at the event.
        EngineHost.RunSeconds(1.2f);
        Out("title alpha {0}; the baby stands on the ground at {1}, at the life event {2} (its animation on: {3})", GameObject.Find("UI Root/Title_Logo").GetComponent<UI2DSprite>().alpha,
            At(baby), nurse.name, nurse.GetComponent<Animator>().GetBool("state"));

        EngineHost.Click(GameObject.Find("UI Root/Menu_Choice"));
        EngineHost.Step(3);
        // Unity's overloaded == makes a destroyed object compare equal to null, so a non-null
        // nurse means Choice took no event.
        if (nurse != null) return Stop("Choice took no event");
        Out("Choice pressed: event taken (the nurse is gone), the baby's look {0}, animation number {1}, fading in: {2}",
            baby.GetComponent<Animator>().runtimeAnimatorController.name, baby.GetComponent<Baby>().myAnimationNumber, baby.GetComponent<TweenAlpha>().enabled);

        character.characterInfo.nowState = "Jump";              // no button of the prototype sets it (ButtonManager's Menu_Jump case is empty)
        // floor is the height before takeoff; top keeps the highest y seen during the jump.
        float floor = baby.transform.localPosition.y, top = floor;
        int frames = 0;
        // When the baby lands, frames equals the steps taken, because the state check comes first
        // and skips frames++; with no landing, the loop ends after 120 steps and the check below
        // stops the run.
        while (character.characterInfo.nowState == "Jump" && frames++ < 120)
        {
            EngineHost.Step();
            top = Mathf.Max(top, baby.transform.localPosition.y);
        }
        // Any state other than Walk counts as not landed.
        if (character.characterInfo.nowState != "Walk") return Stop("the baby did not land");
        EngineHost.Step();
        Out("jump: up to y {0:0.#} from {1:0.#}, landed after {2} frames at {3}, walking (Animator state {4})", top, floor, frames, At(baby),
            baby.GetComponent<Animator>().GetInteger("state"));

        vars.PlayTheGame();                                     // the map's start; nothing in the prototype calls it
        Out("map scrolls: scene state {0}, speed {1}", vars.sceneState, vars.mapSpeedX);
        // left and step hold the previous frame's values, so each drop in tiles or change of step
        // is printed once.
        int left = tiles.Length, step = vars.mapStep;
        for (int i = 0; i < 780; i++)                            // 13 s: the last tile passes after 12
        {
            EngineHost.Step();
            // The children are queried again every frame, because the tiles array taken earlier
            // still holds the removed tiles.
            int now = map.GetComponentsInChildren<TileMove>().Length;
            if (now < left) Out("tile removed at x -640: {0} left (tiles counted {1})", now, vars.entireCount);
            if (vars.mapStep != step) Out("map step {0}", vars.mapStep);
            left = now;
            step = vars.mapStep;
        }

        // Ends the same way as Main's normal run: quit first, then save the prefs.
        EngineHost.ApplicationQuit();
        PlayerPrefs.Save();
        Host.Out("[host] done after " + EngineHost.Frame + " frames");
        return 0;
    }
}
