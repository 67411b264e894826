// The host's part: builds each scene's objects as its scene file would, plain objects in place of art,
// and delivers contacts where physics would.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Boot registers the two scene builders with Host and makes the ad and canvas objects. When a
/// scene loads, the host calls its builder, which makes that scene's objects and wires the game's
/// components by assigning their public fields directly.
/// </summary>
public static class Scenes
{
    /// <summary>
    /// The order of these two calls sets the build indices: Objective_Scene is 0 and Game_Play is
    /// 1, which Application.LoadLevel(int) resolves through Host.SceneName. A second call appends
    /// both names again at indices 2 and 3.
    /// </summary>
    public static void Register()
    {
        Host.Scene("Objective_Scene", Objective);
        Host.Scene("Game_Play", GamePlay);
    }

    /// <summary>
    /// Every object here is made through this method. The tag is set before SetActive, and a parent
    /// is linked through its transform. An object made inactive stays out of finds, messages and
    /// Awake until it is shown, and an active child of a hidden parent is hidden as well, through
    /// activeInHierarchy.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged", bool active = true)
    {
        GameObject go = new GameObject(name) { tag = tag };
        if (parent != null) go.transform.parent = parent.transform;
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Makes a fresh untagged object named name and returns only the new component, so callers that
    /// need the object use .gameObject, as FadePanel does.
    /// </summary>
    static T Add<T>(string name, GameObject parent = null, bool active = true) where T : Component, new()
    {
        return Make(name, parent, "Untagged", active).AddComponent<T>();
    }

    // A root whose children, hidden, are numbered from 0.
    static GameObject Row(string name, GameObject parent, int count)
    {
        GameObject root = Make(name, parent);
        // Children are named by index, so Row("Panel", canvas, 6) gives Panel0 to Panel5, each
        // hidden while the root itself stays active.
        for (int i = 0; i < count; i++) Make(name + i, root, active: false);
        return root;
    }

    // As the menus would: the chosen level, mode and controls; then the persistent objects, woken.
    public static void Boot(int level, int mode, int controls)
    {
        // Register must come first so that later loads by name find a builder; for an unregistered
        // name Host.Load only logs and no scene loads.
        Register();
        // The prefs are written before any component wakes, so code that reads LevelNo, Mode or
        // Controls in Awake or Start sees these values.
        PlayerPrefs.SetInt("LevelNo", level);
        PlayerPrefs.SetInt("Mode", mode);
        PlayerPrefs.SetInt("Controls", controls);
        // These are made while no scene is pending, and the first load removes every root object
        // whose kept flag is unset. They last past it only if their own components mark them kept.
        Make("AdsManager").AddComponent<adsController>();
        Make("Canvas").AddComponent<Canvas>().gameObject.AddComponent<InstantiateCanvas>();
        // Run(0.1f) rounds 0.1 / 0.1 to one frame, which wakes and starts both components before
        // any scene loads.
        Host.Run(0.1f);
    }

    /// <summary>
    /// Waypoints are plain root objects, so finds can see them and the next scene load removes them
    /// with the rest of the scene.
    /// </summary>
    static Transform Point(float x, float y, float z)
    {
        Transform point = Make("Waypoint").transform;
        point.position = new Vector3(x, y, z);
        return point;
    }

    // Each of two touching objects gets the other's collision.
    public static void Touch(GameObject a, GameObject b)
    {
        // Each side receives the other's Collider and one contact at the other's position. If b
        // has no Collider, the collision holds a null collider.
        a.SendMessage("OnCollisionEnter", new Collision(b.GetComponent<Collider>(), b.transform.position));
        // a's handler runs first, and if it hides b, this message is dropped because SendMessage
        // skips inactive objects.
        b.SendMessage("OnCollisionEnter", new Collision(a.GetComponent<Collider>(), a.transform.position));
    }

    /// <summary>
    /// Builds the briefing scene. Only AnimSceneController is wired, and its panels start hidden so
    /// that it can show them itself.
    /// </summary>
    static void Objective()
    {
        AnimSceneController scene = Add<AnimSceneController>("AnimScene");
        scene.gameObject.AddComponent<AudioSource>();
        // Game_Play gives the same day and night values to GamePlayUIController.
        scene.ambientColors = new AnimSceneController.AmbientColors
        {
            colorDay = new AnimSceneController.AmbientColors.ColorDay { r1 = 1, b1 = 0.9f, g1 = 0.95f, a1 = 1 },
            colorNight = new AnimSceneController.AmbientColors.ColorNight { r2 = 0.1f, b2 = 0.3f, g2 = 0.1f, a2 = 1 }
        };
        scene.directionalLight = Make("Directional Light");
        scene.daySky = new Material { name = "Day sky" };
        scene.nightSky = new Material { name = "Night sky" };
        // This object is tagged MainCamera but has no Camera component, so Camera.main stays null
        // in this scene.
        scene.mainCamera = Make("Main Camera", tag: "MainCamera");
        scene.missionPanel = Make("MissionPanel", active: false);
        // The text is a child of the hidden panel, so finds and messages skip it until the panel
        // is shown.
        scene.missionText = Add<Text>("MissionText", scene.missionPanel, false);
        scene.fadePanel = Add<Image>("FadePanel", active: false).gameObject;
        scene.loadingPanel = Make("LoadingPanel", active: false);
    }

    static void GamePlay()
    {
        // The assets that Instantiate copies, kept out of play under a hidden root.
        GameObject prefabs = Make("Prefabs", active: false);
        // The Bullet tag lets fired copies be found by tag, while this template stays out of finds
        // because its Prefabs root is hidden.
        GameObject bullet = Make("Bullet", prefabs, "Bullet");
        bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<Collider>();
        bullet.AddComponent<AddForce>().BulletPower = 20;
        GameObject roboBullet = Make("RoboBullet", prefabs);
        roboBullet.AddComponent<Rigidbody>();
        GameObject spark = Make("Spark", prefabs, "Spark");
        GameObject impact = Make("Impact", prefabs);

        // The player: the police car, whose child 0 is the headlight, and the robot it turns into.
        GameObject car = Make("PoliceCar", tag: "Player");
        Make("Headlight", car, active: false);
        // BulletController's spawn point is looked up by this child's name, so it must stay
        // Muzzle.
        Make("Muzzle", car).transform.position = new Vector3(0.6f, 1, 1);
        car.AddComponent<Rigidbody>();
        car.AddComponent<Collider>();
        car.AddComponent<AudioSource>();
        // The robot form starts hidden, so its Animator and RoboMuzzle stay out of finds and Awake
        // until the game shows it.
        GameObject robot = Make("PlayerRobot", active: false);
        robot.AddComponent<Animator>();
        GameObject cam = Make("Main Camera", tag: "MainCamera");
        cam.transform.position = new Vector3(0, 1, -6);
        cam.AddComponent<Camera>();
        cam.AddComponent<AudioSource>();
        // The camera carries this PlayerManager, and it starts in car form. BulletController and
        // HeliParking are both given this same instance.
        PlayerManager player = cam.AddComponent<PlayerManager>();
        player.isCar = true;
        Add<FollowTarget>("MiniMapCamera").target = car.transform;

        // The interface: allPanels' children are 0 pause, 1 fail, 2 win and 5 crash.
        GameObject canvas = Make("Canvas");
        // The two controllers share this one root, and the fail texts sit under Panel1 while the
        // win texts sit under Panel2.
        GameObject panels = Row("Panel", canvas, 6);
        GameObject controls = Make("GameControls", canvas, active: false);
        GameObject carControls = Make("CarControls", canvas, active: false);
        GameObject robotControls = Make("RobotControls", canvas, active: false);

        GameObject gamePlay = Make("GamePlay", tag: "GameController2");
        gamePlay.AddComponent<AudioSource>();
        gamePlay.AddComponent<accelerometerController>();
        gamePlay.AddComponent<SteeringWheelCanvas>();
        // These three sit on one object, so they wake and start in the order added:
        // GamePlayController, then GamePlayUIController, then TimeController.
        GamePlayController gpc = gamePlay.AddComponent<GamePlayController>();
        GamePlayUIController ui = gamePlay.AddComponent<GamePlayUIController>();
        TimeController tc = gamePlay.AddComponent<TimeController>();
        // TimeController copies these 300 seconds into its static countdown at Start. It lowers
        // the countdown only while GamePlayUIController.isTime holds, and at 0 it stops time and
        // shows RewardPanel.
        tc.levelTime = 300;
        tc.RewardPannel = Make("RewardPanel", canvas, active: false);

        gpc.allPanels = panels;
        // Ten hidden level roots, Level0 to Level9. As a parentless root, this row is removed at
        // the next scene load.
        gpc.levelObjects = Row("Level", null, 10);
        gpc.gpuiScript = ui;
        gpc.failText = Add<Text>("FailText", panels.transform.GetChild(1).gameObject);
        // The win texts and stars live under Panel2, so they count as live for finds only while
        // that panel is active.
        gpc.pointsText = Add<Text>("PointsText", panels.transform.GetChild(2).gameObject);
        gpc.timeText = Add<Text>("TimeText", panels.transform.GetChild(2).gameObject);
        gpc.starsEarned = Add<Image>("Stars", panels.transform.GetChild(2).gameObject);

        // These are the same day and night values that Objective_Scene gives AnimSceneController.
        ui.ambientColors = new GamePlayUIController.AmbientColors
        {
            colorDay = new GamePlayUIController.AmbientColors.ColorDay { r1 = 1, b1 = 0.9f, g1 = 0.95f, a1 = 1 },
            colorNight = new GamePlayUIController.AmbientColors.ColorNight { r2 = 0.1f, b2 = 0.3f, g2 = 0.1f, a2 = 1 }
        };
        ui.carControls = carControls;
        ui.RobotControlles = robotControls;
        ui.arrowLeft = Make("ArrowLeft", controls);
        ui.arrowRight = Make("ArrowRight", controls);
        ui.steer = Make("Steer", controls);
        ui.MainCam = cam;
        ui.PlayerRobot = robot;
        ui.gameControls = controls;
        ui.RainEffect = Make("Rain");
        ui.daySky = new Material { name = "Day sky" };
        ui.nightSky = new Material { name = "Night sky" };
        ui.rewindBtn = new[] { Make("Rewind", canvas) };
        ui.allPanels = panels;
        ui.miniMapObjs = Make("MiniMap", canvas, active: false);
        ui.lvlsImages = Row("LevelImage", canvas, 10);
        ui.gpc = gpc;
        ui.audioSource = gamePlay.GetComponent<AudioSource>();
        ui.tc = tc;
        // SetAllForLevels has no members of its own; it is added after the three controllers, so
        // it wakes after them.
        ui.scriptSetAll = gamePlay.AddComponent<SetAllForLevels>();
        ui.insText = Add<Text>("InsText", canvas);
        ui.cashText = Add<Text>("CashText", canvas);
        ui.directionalLight = Make("Directional Light");
        ui.envLights = Make("EnvLights");

        HurdleDetection hurdle = car.AddComponent<HurdleDetection>();
        // The health bar is an active Image whose fill the Image clamps to 0..1.
        hurdle.healthBar = Add<Image>("HealthBar", canvas);
        hurdle.spark = spark;

        BulletController weapons = Add<BulletController>("Weapons");
        weapons.impactEffect = impact;
        // The car's fire button sits under CarControls and the robot's under RobotControls, and
        // both groups start hidden.
        weapons.BikeFireButton = Make("CarFire", carControls);
        weapons.RoboFireBtn = Make("RobotFire", robotControls);
        weapons.bulletPrefab = bullet;
        // The Muzzle lookup runs now, while the car's children exist, and stores that transform.
        weapons.bulletSpawn = car.transform.Find("Muzzle");
        weapons.RobobulletSpawn = Make("RoboMuzzle", robot).transform;
        weapons.PlayerRobot = robot;
        weapons.Manage = player;

        // An enemy robot within range of the car: child 0 shows at its death.
        GameObject enemy = Make("EnemyRobot", tag: "EnemyRobot");
        // The enemy stands at z = 20, 19 units ahead of the car's muzzle at z = 1, on the first of
        // its two waypoints.
        enemy.transform.position = new Vector3(0, 1, 20);
        Make("Wreck", enemy, active: false);
        enemy.AddComponent<Collider>();
        enemy.AddComponent<Animator>();
        enemy.AddComponent<MapMarker>();
        hoMove patrol = enemy.AddComponent<hoMove>();
        // The patrol runs between two points 10 units apart along x.
        patrol.waypoints = new[] { Point(0, 1, 20), Point(10, 1, 20) };
        EnemyRobotScript enemyScript = enemy.AddComponent<EnemyRobotScript>();
        enemyScript.PoliceCar = car;
        enemyScript.PlayerRobot = robot;
        enemyScript.Robobullet = roboBullet;
        enemyScript.RoboFlash = Make("Flash", enemy, active: false);
        enemyScript.isCar = true;
        enemyScript.speed = 30;
        enemyScript.RobobulletSpawn = Make("Muzzle", enemy).transform;
        // The enemy's health bar starts full at 1 and is clamped to 0..1 by the Image.
        enemyScript.roboHealthbar = Add<Image>("EnemyHealthBar", enemy);

        // A traffic car on its path.
        GameObject traffic = Make("TrafficCar", tag: "Traffic");
        traffic.transform.position = new Vector3(-10, 0, 10);
        Make("Fire", traffic, active: false);
        traffic.AddComponent<Collider>();
        traffic.AddComponent<Rigidbody>().isKinematic = true;
        hoMove path = traffic.AddComponent<hoMove>();
        // The path starts at the car's own position and runs 30 units along z, from 10 to 40.
        path.waypoints = new[] { Point(-10, 0, 10), Point(-10, 0, 40) };

        // The helicopter with its patient, and its parking, drop and final spots.
        HeliParking heli = Add<HeliParking>("Helicopter");
        Make("Fire", heli.gameObject, active: false);
        heli.gameObject.AddComponent<Rigidbody>();
        // The transform button, the stretcher and the unload text start hidden, and the parking
        // bar starts shown with a fill of 0.
        heli.TransformButton = Add<Button>("TransformButton", canvas, false);
        heli.GPC = gpc;
        heli.HeliParkingImage = Make("HeliParkingBar", canvas);
        heli.HeliParkingImage.AddComponent<Image>().fillAmount = 0;
        heli.Stretcher = Make("Stretcher", heli.gameObject, active: false);
        heli.PatientUnloadText = Add<Text>("PatientUnloadText", canvas, false);
        heli.Manager = player;
        heli.Patient = new[] { Make("Patient", heli.gameObject) };
        foreach (string spot in new[] { "Parking", "PassengerDownParking", "FinalPassengerPark" })
        {
            // Each spot's name is also its tag, so finding any of these tags returns exactly this
            // object. No position is set here.
            GameObject go = Make(spot, tag: spot);
            go.AddComponent<Collider>();
            go.AddComponent<MapMarker>();
        }

        // The scenery.
        BarrierOpen barrier = Add<BarrierOpen>("Barrier");
        // barrierAnim is the Animation on the barrier's own object, so a state it plays advances
        // in each frame's Step.
        barrier.barrierAnim = barrier.gameObject.AddComponent<Animation>();
        // EnteranceText is given the UI controller directly instead of finding it.
        Add<EnteranceText>("CameraHint").gpuic = ui;
        Add<BusRotator>("Bus");
        FanRotate fan = Add<FanRotate>("Fan");
        fan.Y = true;
        fan.Speed = 10;
    }
}
