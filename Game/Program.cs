// The start: does the engine's part. It builds the build's two scenes in code, as the scene files
// would lay them out, loads the first and plays frames from typed commands, one a line:
// "[N] [input ...]" plays N frames with those held, "send OBJECT METHOD" does what a button or an
// animation event does, "show" prints the loaded scene and each object shown, with its position.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Program
{
    /// <summary>
    /// Runs until input ends or Application.Quit sets Engine.quit; setting quit also cuts a count
    /// of frames short.
    /// </summary>
    public static void Main()
    {
        // Build index follows this order: Main_Menu is 0 and Game is 1. Boot loads index 0 at
        // once.
        Engine.Boot(("Main_Menu", Menu), ("Game", Game));
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            // Only an exact three-word line is a send; "send Menu" plays one frame holding both
            // words.
            if (words.Length == 3 && words[0] == "send")
            {
                // Find skips objects hidden in the hierarchy, so a hidden one is reported as
                // absent.
                var target = GameObject.Find(words[1]);
                if (target == null)
                {
                    Console.WriteLine("No object named " + words[1]);
                    continue;
                }
                target.SendMessage(words[2]);
                // This frame runs with nothing held. It carries out a scene load the handler asked
                // for, and anything held on the line before reads as released.
                Engine.Frame();
            }
            else if (line.Trim() == "show")
            {
                Console.WriteLine("scene " + SceneManager.loaded + " " + SceneManager.scenes[SceneManager.loaded].name);
                // Objects print in creation order, with world positions to two places and a dot in
                // any culture, e.g. "Player 0.00 0.50".
                foreach (var shown in Engine.objects.Where(o => o.activeInHierarchy))
                    Console.WriteLine(FormattableString.Invariant($"{shown.name} {shown.transform.position.x:F2} {shown.transform.position.y:F2}"));
            }
            else
            {
                // "10 right" plays ten frames holding right. A line with no leading number, even
                // an empty one, plays one frame holding its words, and "0" plays none.
                bool counted = int.TryParse(words.FirstOrDefault(), out int frames);
                for (int i = 0; i < (counted ? frames : 1) && !Engine.quit; i++)
                    Engine.Frame(words.Skip(counted ? 1 : 0).ToArray());
            }
        }
    }

    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, bool active = true, string layer = "Default")
    {
        var made = new GameObject(name) { layer = LayerMask.NameToLayer(layer) };
        // The parent is set before the position, so x and y are offsets from the parent.
        made.transform.parent = parent?.transform;
        made.transform.localPosition = new Vector3(x, y, 0);
        made.SetActive(active);
        return made;
    }

    static void Box(GameObject owner, float width, float height, bool trigger = false)
    {
        var box = owner.AddComponent<BoxCollider2D>();
        box.size = new Vector2(width, height);
        box.isTrigger = trigger;
    }

    static void Menu()
    {
        // One object named Menu carries all three managers, so each "send Menu ..." reaches them
        // all.
        var menu = Make("Menu");
        var menus = menu.AddComponent<Menu_Manager>();
        var scenes = menu.AddComponent<Scenes_Manager>();
        var musics = menu.AddComponent<Musics_Manager>();
        menus.ScenesManagerCall = scenes;
        menus.MusicsCall = musics;
        scenes.MenuManagerCall = menus;
        menus.SplashScreen = Make("SplashScreen");
        menus.MainMenu = Make("MainMenu", active: false);
        menus.PlayGame = Make("PlayGame");
        menus.FakeTuto = Make("FakeTuto");
        menus.Continue = Make("Continue");
        menus.Options = Make("Options");
        menus.Team = Make("Team");
        // CreditClic is a child of Team, so it shows only while Team does.
        scenes.CreditClic = Make("CreditClic", parent: menus.Team);
        musics.MainMenuMusic = Make("MainMenuMusic");
        musics.MenuMusic = musics.MainMenuMusic.AddComponent<AudioSource>();
        musics.InGameMusic = Make("InGameMusic");
        musics.GameMusic = musics.InGameMusic.AddComponent<AudioSource>();
    }

    static void Game()
    {
        var game = Make("Game_Manager").AddComponent<Game_Manager>();
        var ui = Make("UI_Manager").AddComponent<UI_Manager>();
        game.UIManagerCall = ui;
        // Each name must be a public field of UI_Manager; that field gets a hidden object of the
        // same name.
        foreach (var field in new[] { "VictoryPH", "GameOverPH", "Life1", "Life2", "Life3", "Life4", "Life5", "Champ1", "Champ2", "Champ3" })
            typeof(UI_Manager).GetField(field).SetValue(ui, Make(field, active: false));

        // A 1 by 1 box centred at y 0.5 has its bottom at 0, which is the top of Ground, so the
        // frog starts standing.
        var frog = Make("Player", 0, 0.5f, layer: "Player");
        frog.AddComponent<Rigidbody2D>();
        frog.AddComponent<Animator>();
        Box(frog, 1, 1);
        var player = frog.AddComponent<Player>();
        player.PlayerObj = game.PlayerFreeze = frog;
        player.speed = 5;
        player.jump = 400;
        player.Langue = Make("Langue", 0.75f, 0, frog, false, "Tongue");
        Box(player.Langue, 0.5f, 0.3f, true);
        player.Langue.AddComponent<tongue_attack_v2>();
        player._transform = Make("GroundCheck", 0, -0.5f, frog).transform;

        // Centred at x 15 and 50 wide, the ground spans x -10 to 40, with its top at y 0.
        Box(Make("Ground", 15, -0.5f, layer: "Ground"), 50, 1);
        for (int i = 1; i <= 3; i++)
        {
            // Mushrooms stand at x -3, -5 and -7, resting on the ground, as triggers with no body.
            var mushroom = Make("Mushroom" + i, -1 - 2 * i, 0.25f);
            Box(mushroom, 0.5f, 0.5f, true);
            mushroom.AddComponent<Champi1>().GameManagerCall = game;
        }
        for (int i = 1; i <= 5; i++)
        {
            // Enemies stand at x 4 to 12 in steps of 2. They are solid boxes with no Rigidbody2D,
            // so gravity leaves them in place.
            var enemy = Make("Enemy" + i, 2 + 2 * i, 0.5f, layer: "Enemy");
            Box(enemy, 1, 1);
            enemy.AddComponent<enemy_script_v2>().GameManagerCall = game;
        }
    }
}
