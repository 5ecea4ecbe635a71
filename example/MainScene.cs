// The host's part: the main scene, built in code where Unity would load it from the scene file.
// Clips and sprites are blank placeholders named for what they are.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every helper here returns the object it made, so Build can wire one object's components straight
/// to objects made by another without looking anything up by name.
/// </summary>
public static class MainScene
{
    /// <summary>
    /// Each name plus "Button" names a menu button, and this order matches the first eight entries
    /// of gamePanels in Build.
    /// </summary>
    private static readonly string[] panels = { "Letters", "Numbers", "Notes", "Animals", "Fruit", "Shapes", "Days", "Colors" };
    /// <summary>
    /// Each name plus "Button" names a menu button after the eight panel buttons; game k, counted
    /// from 0, has its canvas at gamePanels index 8 + 2k and its game object at 9 + 2k, e.g.
    /// CalendarGame at 15.
    /// </summary>
    private static readonly string[] games = { "LettersGame", "NumbersGame", "AnimalsGame", "CalendarGame", "ShapesGame", "FruitGame", "ColorsGame" };
    /// <summary>
    /// Sunday comes first; the calendar game takes both its cards and its clips from this one
    /// array, so card i and clip i name the same day.
    /// </summary>
    private static readonly string[] weekDays = { "Sunday", "Monday", "Tuesday", "Wednesday", "Thursday", "Friday", "Saturday" };

    /// <summary>
    /// Builds level 0: camera, game controller, menu, the 22 panels in GameController's index
    /// order, and the ads.
    /// </summary>
    public static void Build()
    {
        GameObject camera = Make("Main Camera", null, true);
        // The tag lets Camera.main find this camera; ScreenToWorldPoint adds the camera's x and y,
        // so with the camera at (0, 0) the screen's centre maps to world (0, 0).
        camera.tag = "MainCamera";
        camera.transform.position = new Vector3(0f, 0f, -10f);
        camera.AddComponent<Camera>();

        GameObject controllerObject = Make("GameController", null, true);
        controllerObject.AddComponent<AudioSource>();
        GameController controller = controllerObject.AddComponent<GameController>();
        controller.clickAudio = Clips("Click")[0];
        controller.splashImage = Picture("Splash", null, true);
        controller.startButton = Picture("StartButton", null, true);
        // The menu starts hidden; its buttons are active themselves but stay out of the hierarchy
        // until this panel is activated.
        controller.mainPanel = Picture("MainMenu", null, false);
        PanelFadeIn fadeIn = controller.mainPanel.AddComponent<PanelFadeIn>();
        fadeIn.really = true;
        // Fifteen buttons in panels-then-games order, from LettersButton to ColorsGameButton.
        fadeIn.buttons = panels.Concat(games).Select(n => Picture(n + "Button", controller.mainPanel, true)).ToArray();
        // Set to an empty array rather than left unset, since this scene builds no game buttons.
        controller.gameButtons = new GameObject[0];

        List<GameObject> gamePanels = new List<GameObject>();
        Text text;
        GameObject answer;
        // The Letters panel goes in at index 0 of gamePanels.
        GameObject letters = Panel("Letters", out answer, out text);
        LettersController lettersController = letters.AddComponent<LettersController>();
        lettersController.answerGameObject = answer;
        lettersController.answerText = text;
        lettersController.colors = Palette();
        // Twenty-six clips named A to Z, one per letter, in alphabet order.
        letters.AddComponent<AudioAlph>().alphapets = Clips("A B C D E F G H I J K L M N O P Q R S T U V W X Y Z".Split(' '));
        gamePanels.Add(letters);

        GameObject numbers = Panel("Numbers", out answer, out text);
        NumbersController numbersController = numbers.AddComponent<NumbersController>();
        numbersController.answerGameObject = answer;
        numbersController.answerText = text;
        numbersController.colors = Palette();
        gamePanels.Add(numbers);

        // Notes gets no answer overlay and no controller, only the seven note clips, yet it still
        // takes index 2.
        GameObject notes = Picture("Notes", null, false);
        notes.AddComponent<AudioAlph>().alphapets = Clips("Do", "Re", "Mi", "Fa", "Sol", "La", "Si");
        gamePanels.Add(notes);

        // Indices 3 to 5 are picture panels whose overlay shows one of five named images.
        gamePanels.Add(Pictures("Animals", "Lion", "Cat", "Dog", "Cow", "Duck"));
        gamePanels.Add(Pictures("Fruit", "Apple", "Banana", "Pear", "Grapes", "Cherry"));
        gamePanels.Add(Pictures("Shapes", "Circle", "Square", "Triangle", "Star", "Heart"));

        GameObject days = Panel("Days", out answer, out text);
        DaysController daysController = days.AddComponent<DaysController>();
        daysController.answerGameObject = answer;
        daysController.answerText = text;
        daysController.colors = Palette();
        gamePanels.Add(days);

        GameObject colors = Panel("Colors", out answer, out text);
        ColorController colorController = colors.AddComponent<ColorController>();
        colorController.answerGameObject = answer;
        colorController.answerText = text;
        // The Colors panel gets thirteen colours here, where the other learning panels get the
        // four from Palette.
        colorController.colors = new[]
        {
            new Color(1f, 0f, 0f, 1f), new Color(1f, 0.5f, 0f, 1f), new Color(1f, 1f, 0f, 1f), new Color(0f, 0.8f, 0f, 1f),
            new Color(0.5f, 0.8f, 1f, 1f), new Color(0f, 0f, 1f, 1f), new Color(0.5f, 0f, 0.5f, 1f), new Color(1f, 0.6f, 0.8f, 1f),
            new Color(0.6f, 0.3f, 0f, 1f), new Color(0.5f, 0.5f, 0.5f, 1f), new Color(0.9f, 0.5f, 0.9f, 1f), new Color(0f, 0f, 0f, 1f),
            new Color(1f, 1f, 1f, 1f),
        };
        gamePanels.Add(colors);

        // Each mini game adds two entries, canvas then game object, so these seven calls fill
        // indices 8 to 21 and the array ends with 22 entries.
        gamePanels.AddRange(CatchGame("Letters", "A", "B", "C"));
        gamePanels.AddRange(BalloonGame());
        gamePanels.AddRange(AnimalsGame());
        gamePanels.AddRange(CalendarGame());
        gamePanels.AddRange(CatchGame("Shapes", "Circle", "Square", "Star"));
        gamePanels.AddRange(CatchGame("Fruit", "Apple", "Banana", "Pear"));
        gamePanels.AddRange(CatchGame("Colors", "Red", "Green", "Blue"));
        controller.gamePanels = gamePanels.ToArray();

        // The ads object is active from the start, so both ad components get OnEnable when
        // LoadLevel finishes building.
        GameObject ads = Make("Ads", null, true);
        ads.AddComponent<AdMobPluginScript>();
        ads.AddComponent<InterstitialManager>();
    }

    /// <summary>
    /// A null parent makes a root object; an inactive object also hides its children, whatever
    /// their own flag.
    /// </summary>
    private static GameObject Make(string name, GameObject parent, bool active)
    {
        GameObject o = new GameObject(name);
        o.transform.parent = parent == null ? null : parent.transform;
        o.SetActive(active);
        return o;
    }

    private static GameObject Picture(string name, GameObject parent, bool active)
    {
        GameObject o = Make(name, parent, active);
        o.AddComponent<Image>();
        return o;
    }

    private static Text Label(string name, GameObject parent)
    {
        return Make(name, parent, true).AddComponent<Text>();
    }

    private static AudioClip[] Clips(params string[] names)
    {
        return names.Select(n => new AudioClip { name = n }).ToArray();
    }

    /// <summary>
    /// A new array on each call, so no two controllers share one palette array.
    /// </summary>
    private static Color[] Palette()
    {
        return new[] { new Color(1f, 0.3f, 0.3f, 1f), new Color(0.3f, 0.6f, 1f, 1f), new Color(1f, 0.8f, 0.2f, 1f), new Color(0.4f, 0.8f, 0.4f, 1f) };
    }

    /// <summary>
    /// A hidden learning panel with its hidden answer overlay, whose text is a child of it.
    /// </summary>
    private static GameObject Panel(string name, out GameObject answer, out Text text)
    {
        GameObject panel = Picture(name, null, false);
        // The overlay is a child of the panel and starts hidden; its label and Close object are
        // active themselves, so they appear together with the overlay.
        answer = Picture("Answer", panel, false);
        text = Label("AnswerText", answer);
        PanelFadeout close = Make("Close", answer, true).AddComponent<PanelFadeout>();
        close.panel = answer;
        close.text = text.gameObject;
        return panel;
    }

    /// <summary>
    /// Like Panel, but the overlay also holds one hidden picture per name; nameStrings[i] and
    /// answerImageObject[i] belong together, and Close gets the same image array.
    /// </summary>
    private static GameObject Pictures(string name, params string[] names)
    {
        GameObject panel = Picture(name, null, false);
        GameObject answer = Picture("Answer", panel, false);
        AnimalsController controller = panel.AddComponent<AnimalsController>();
        controller.answerGameObject = answer;
        controller.answerText = Label("AnswerText", answer);
        controller.colors = Palette();
        controller.nameStrings = names;
        controller.answerImageObject = names.Select(n => Picture(n, answer, false)).ToArray();
        PanelWithImageFadeOut close = Make("Close", answer, true).AddComponent<PanelWithImageFadeOut>();
        close.panel = answer;
        close.image = controller.answerImageObject;
        close.nameText = controller.answerText;
        return panel;
    }

    /// <summary>
    /// A prefab: held by the scene for Instantiate, not live itself.
    /// </summary>
    private static GameObject Prefab(string name, string tag, string sprite)
    {
        // Inactive and without a parent, so Engine.Live skips it and LoadLevel sends it no
        // OnEnable; the prefab itself gets no Start, Update or physics.
        GameObject o = Make(name, null, false);
        o.tag = tag;
        o.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        return o;
    }

    /// <summary>
    /// Physics2D.Simulate lowers velocity by 9.81 × gravityScale per second: with 0.2 a body gains
    /// 1.962 units/s downward each second, about 0.039 per 0.02 s step, while a negative scale such
    /// as -0.2 makes it rise.
    /// </summary>
    private static GameObject Falling(GameObject o, float gravityScale, bool trigger)
    {
        o.AddComponent<Rigidbody2D>().gravityScale = gravityScale;
        o.AddComponent<CircleCollider2D>().isTrigger = trigger;
        return o;
    }

    /// <summary>
    /// Three spawn points at x = -4, 0 and 4, all at height y, as active children of the game
    /// object.
    /// </summary>
    private static Transform[] Spawners(GameObject game, float y)
    {
        return new[] { -4f, 0f, 4f }.Select(x =>
        {
            GameObject spawner = Make("Spawner", game, true);
            spawner.transform.position = new Vector3(x, y, 0f);
            return spawner.transform;
        }).ToArray();
    }

    /// <summary>
    /// A mini game's canvas: time and score, then start, back, game over and restart.
    /// </summary>
    private static GameObject Canvas(string name, out Text time, out Text score, out GameObject[] buttons)
    {
        // The canvas is a hidden root; callers index the buttons array as 0 start, 1 back, 2 game
        // over, 3 restart, and the last two start hidden.
        GameObject canvas = Make(name, null, false);
        time = Label("Time", canvas);
        score = Label("Score", canvas);
        buttons = new[] { Picture("Start", canvas, true), Picture("Back", canvas, true), Picture("GameOver", canvas, false), Picture("Restart", canvas, false) };
        return canvas;
    }

    private static GameObject[] CatchGame(string name, params string[] items)
    {
        Text time;
        Text score;
        GameObject[] buttons;
        GameObject canvas = Canvas(name + "GameCanvas", out time, out score, out buttons);
        GameObject game = Make(name + "Game", null, false);
        // The hat sits at y = -4 with radius 1, so an item of default radius 0.5 straight above it
        // touches once its centre is below y = -2.5, i.e. closer than 1.5 units.
        GameObject hat = Make("Hat", game, true);
        hat.transform.position = new Vector3(0f, -4f, 0f);
        hat.AddComponent<CircleCollider2D>().radius = 1f;
        hat.AddComponent<SapkayaCarp>();
        OyunKontrolcusu catchGame = game.AddComponent<OyunKontrolcusu>();
        catchGame.sapkaKontol = hat.AddComponent<SapkaKontrol>();
        catchGame.skor = hat.AddComponent<Skor>();
        catchGame.skor.skorYazisi = score;
        catchGame.zaman = 20f;
        catchGame.zamanYazisi = time;
        // The spawners sit at y = 6, ten units above the hat.
        catchGame.yumurtlayicilar = Spawners(game, 6f);
        // The named items are triggers tagged Top, and the bomb, last in the array, is solid and
        // tagged Bomba; because the hat's collider is not a trigger, an item reaches the hat as
        // OnTriggerEnter2D and the bomb as OnCollisionEnter2D.
        catchGame.dusenNesneler = items.Select(i => Falling(Prefab(i, "Top", i), 0.2f, true))
            .Concat(new[] { Falling(Prefab("Bomb", "Bomba", "Bomb"), 0.2f, false) }).ToArray();
        catchGame.startButonu = buttons[0];
        catchGame.backButton = buttons[1];
        catchGame.gameOverObje = buttons[2];
        catchGame.restartObje = buttons[3];
        return new[] { canvas, game };
    }

    private static GameObject[] BalloonGame()
    {
        Text time;
        Text score;
        GameObject[] buttons;
        GameObject canvas = Canvas("NumbersGameCanvas", out time, out score, out buttons);
        GameObject game = Make("NumbersGame", null, false);
        NumbersGameCtrl balloons = game.AddComponent<NumbersGameCtrl>();
        // Balloon1 to Balloon5 use sprites named 1 to 5, and their negative gravity scale makes
        // them rise from spawners at y = -4.5.
        balloons.ballons = Enumerable.Range(1, 5).Select(n => Falling(Prefab("Balloon" + n, "GameStaffs", n.ToString()), -0.2f, false)).ToArray();
        // The pop prefab has a sprite but no body or collider, so it never moves or collides.
        balloons.pop = Prefab("Pop", "GameStaffs", "Pop");
        // Five clips, One to Five, in the same order as the balloons.
        balloons.popSounds = Clips("One", "Two", "Three", "Four", "Five");
        balloons.time = 20f;
        balloons.timeText = time;
        balloons.scoreText = score;
        balloons.spawners = Spawners(game, -4.5f);
        balloons.startButton = buttons[0];
        balloons.backButton = buttons[1];
        balloons.gameOverObject = buttons[2];
        balloons.restartObject = buttons[3];
        return new[] { canvas, game };
    }

    /// <summary>
    /// Animals walk in from the right; the edge on the left removes them.
    /// </summary>
    private static GameObject[] AnimalsGame()
    {
        GameObject canvas = Make("AnimalsGameCanvas", null, false);
        GameObject game = Make("AnimalsGame", null, false);
        AnimalsGameCntrlr parade = game.AddComponent<AnimalsGameCntrlr>();
        // The spawner is at x = 9, and the removing edge is at x = -9.
        parade.spawner = Make("Spawner", game, true).transform;
        parade.spawner.position = new Vector3(9f, 0f, 0f);
        // Animals get a collider but no body, so Simulate never moves them; each carries the clip
        // named for it.
        parade.animals = new[] { "Lion", "Elephant", "Monkey", "Giraffe", "Zebra" }.Select(n =>
        {
            GameObject animal = Prefab(n, "GameStaffs", n);
            animal.AddComponent<CircleCollider2D>();
            animal.AddComponent<AnimalMovement>().animalsNameClip = Clips(n)[0];
            return animal;
        }).ToArray();
        // The edge's trigger of radius 1 meets an animal's 0.5 once their centres are less than
        // 1.5 apart, and since it is a trigger, both objects get OnTriggerEnter2D.
        GameObject edge = Make("Edge", game, true);
        edge.transform.position = new Vector3(-9f, 0f, 0f);
        edge.AddComponent<Destroy>();
        CircleCollider2D edgeCollider = edge.AddComponent<CircleCollider2D>();
        edgeCollider.isTrigger = true;
        edgeCollider.radius = 1f;
        return new[] { canvas, game };
    }

    private static GameObject[] CalendarGame()
    {
        GameObject canvas = Make("CalendarGameCanvas", null, false);
        GameObject game = Make("CalendarGame", null, false);
        CalendarGameController calendar = game.AddComponent<CalendarGameController>();
        calendar.days = weekDays.Select(d =>
        {
            GameObject card = Prefab(d, "GameStaffs", d);
            // Kinematic, so Physics2D.Simulate does not move the cards; with no collider they make
            // no contacts.
            card.AddComponent<Rigidbody2D>().isKinematic = true;
            return card;
        }).ToArray();
        calendar.dayNamesAudio = Clips(weekDays);
        return new[] { canvas, game };
    }
}
