// Starts the game as its host would: the menus' settings and the persistent objects, then the
// briefing, level 1 played to a win, and the next level's briefing.
using UnityEngine;
using Console = System.Console;

Scenes.Boot(1, 0, 0);
PlayerPrefs.SetInt("LevelOpen", 1);

Application.LoadLevel("Objective_Scene");
Host.Run(10);
AnimSceneController briefing = GameObject.FindObjectOfType<AnimSceneController>();
Console.WriteLine("Briefing: " + briefing.missionText.text);
briefing.OnButtonOK();
Host.Run(1);
Console.WriteLine("Scene: " + Application.loadedLevelName);

// The player fires at the enemy robot three times; the host delivers each bullet's contact.
GameObject enemy = GameObject.FindWithTag("EnemyRobot");
BulletController weapons = GameObject.FindObjectOfType<BulletController>();
for (int shot = 1; shot <= 3; shot++)
{
    weapons.RoboFireDown();
    Host.Run(0.4f);
    GameObject[] bullets = GameObject.FindGameObjectsWithTag("Bullet");
    Scenes.Touch(bullets[bullets.Length - 1], enemy);
    Console.WriteLine("Shot " + shot + ": enemy health " + enemy.GetComponent<EnemyRobotScript>().roboHealthbar.fillAmount.ToString("0.00"));
    Host.Run(0.8f);
}
Host.Run(2.5f);
GamePlayController game = GamePlayController.Instance;
Console.WriteLine("Win panel: " + game.allPanels.transform.GetChild(2).gameObject.activeSelf + ", " + game.pointsText.text + ", " + game.timeText.text + ", stars " + game.starsEarned.fillAmount.ToString("0.00"));
Console.WriteLine("Cash: " + GamePlayUIController.Instance.cashText.text);

GamePlayUIController.Instance.OnButtonNextLevel();
Host.Run(12);
Console.WriteLine("Briefing: " + GameObject.FindObjectOfType<AnimSceneController>().missionText.text);
