using System.Linq;
using UnityEngine;
using Xunit;

public class CombatTests : GameTest
{
    /// <summary>
    /// Looked up on each use so it refers to the current scene after every Start.
    /// </summary>
    static BulletController Weapons { get { return GameObject.FindObjectOfType<BulletController>(); } }

    static GameObject[] Bullets()
    {
        return GameObject.FindGameObjectsWithTag("Bullet");
    }

    static void Hit(GameObject target, Collider by, int times = 1)
    {
        // Sends the collision message directly, once per hit, each at the target's own position.
        for (int i = 0; i < times; i++) target.SendMessage("OnCollisionEnter", new Collision(by, target.transform.position));
    }

    [Fact]
    public void ShotsFromCarAndRobotThenWinWhenEveryRobotIsDead()
    {
        Start("Game_Play");
        Host.Run(0.7f);
        BulletController weapons = Weapons;
        weapons.RoboFireDown();
        GameObject bullet = Bullets().Single();
        Assert.Equal(weapons.bulletSpawn.position, bullet.transform.position);
        // Car shots leave the spawn point and fly along +z at 50 units per second.
        Assert.Equal(new Vector3(0, 0, 50), bullet.GetComponent<Rigidbody>().velocity);
        Assert.False(weapons.BikeFireButton.activeSelf);
        Assert.Equal(19.3f, GameObject.Find("Impact").transform.position.z, 3);
        // A second press during the cooldown spawns nothing, and the fire button returns after one
        // second.
        weapons.RoboFireDown();
        Assert.Single(Bullets());
        Host.Run(1);
        Assert.True(weapons.BikeFireButton.activeSelf);

        // In robot mode the same call fires from the right arm and hides the robot fire button.
        weapons.Manage.isCar = false;
        weapons.RoboFireDown();
        Assert.Equal(2, Bullets().Length);
        Assert.Equal("FireWeaponArmRight", weapons.PlayerRobot.GetComponent<Animator>().state);
        Assert.False(weapons.RoboFireBtn.activeSelf);

        // Three hits kill the enemy robot, and the win panel appears between 2.1 and 2.2 seconds
        // later.
        Hit(GameObject.FindWithTag("EnemyRobot"), bullet.GetComponent<Collider>(), 3);
        Host.Run(2.1f);
        Assert.False(Panel(2).activeSelf);
        Host.Run(0.1f);
        Assert.True(Panel(2).activeSelf);
        // Pausing with Escape and then resuming must not stop the win from being counted once.
        Host.Release(KeyCode.Escape);
        Host.Run(0.1f);
        Ui.OnButtonResumeLevel();
        Host.Run(2.1f);
        Assert.Equal(1, PlayerPrefs.GetInt("WinCount"));
    }

    [Fact]
    public void RobotFiresInRangeDiesOnceFromThreeHitsAndPatrolsOutOfRange()
    {
        Start("Game_Play");
        // The player's weapons are off so only the explicit hits below reach the robot.
        Weapons.enabled = false;
        GameObject enemy = GameObject.FindWithTag("EnemyRobot");
        EnemyRobotScript robot = enemy.GetComponent<EnemyRobotScript>();
        Host.Run(1);
        GameObject shot = GameObject.Find("RoboBullet");
        // Robot shots fly along their spawn's forward at 30, with the robot facing -z.
        Assert.Equal(robot.RobobulletSpawn.forward * 30, shot.GetComponent<Rigidbody>().velocity);
        Assert.True(enemy.transform.forward.z < -0.99f);
        Assert.Equal("shoot", enemy.GetComponent<Animator>().state);

        int dead = EnemyRobotScript.RoboDead, achieved = EnemyRobotScript.RoboDeadAchivement;
        // Two hits leave 0.3 of the bar, so each hit removes about 0.35 and the third kills.
        Hit(enemy, Thing("Bullet"), 2);
        Host.Run(0.1f);
        Assert.Equal(0.3f, robot.roboHealthbar.fillAmount, 3);
        Hit(enemy, Thing("Bullet"));
        Host.Run(0.1f);
        // The death raises every counter exactly once.
        Assert.Equal(1, BulletController.EnemyDead);
        Assert.Equal(dead + 1, EnemyRobotScript.RoboDead);
        Assert.Equal(achieved + 1, EnemyRobotScript.RoboDeadAchivement);
        Assert.Equal("death", enemy.GetComponent<Animator>().state);
        Assert.True(enemy.transform.GetChild(0).gameObject.activeSelf);
        Assert.False(enemy.GetComponent<MapMarker>().isActive);
        // Moving the police car out of range must not replay the death or count it again, and the
        // body hides between 1.1 and 3.1 seconds after death.
        robot.PoliceCar.transform.position = new Vector3(0, 0, -100);
        Host.Run(1);
        Assert.Equal("death", enemy.GetComponent<Animator>().state);
        Assert.Equal(1, BulletController.EnemyDead);
        Assert.True(enemy.activeSelf);
        Host.Run(2);
        Assert.False(enemy.activeSelf);

        Start("Game_Play");
        enemy = GameObject.FindWithTag("EnemyRobot");
        robot = enemy.GetComponent<EnemyRobotScript>();
        // With the police car gone the robot targets the player robot, and out of range it walks
        // instead of shooting; a positive x shows it has moved.
        robot.PoliceCar.SetActive(false);
        robot.PlayerRobot.SetActive(true);
        robot.PlayerRobot.transform.position = new Vector3(0, 0, -100);
        Host.Run(1);
        Assert.Same(robot.PlayerRobot.transform, robot.target);
        Assert.Equal("walk", enemy.GetComponent<Animator>().state);
        Assert.True(enemy.transform.position.x > 0);
    }

    [Fact]
    public void ABulletSetsATrafficCarOnFireAndPushesItAway()
    {
        Start("Game_Play");
        GameObject traffic = GameObject.FindWithTag("Traffic");
        Rigidbody body = traffic.GetComponent<Rigidbody>();
        Weapons.RoboFireDown();
        GameObject bullet = Bullets().Single();
        // The hit makes the car non-kinematic and lights its fire. The car is held still for 0.4s,
        // then pushed away from the bullet at speed 20.
        Scenes.Touch(bullet, traffic);
        Assert.False(body.isKinematic);
        Assert.True(traffic.transform.Find("Fire").gameObject.activeSelf);
        Vector3 stopped = traffic.transform.position;
        Host.Run(0.4f);
        Assert.Equal(stopped, traffic.transform.position);
        Host.Run(0.1f);
        Vector3 away = (traffic.transform.position - bullet.transform.position).normalized * 20;
        // A tolerance is used because the direction is computed in floats.
        Assert.True(Vector3.Distance(away, body.velocity) < 0.001f);
    }

    [Fact]
    public void FallingObjectsSparkAtEachContactAndDamageOnceASecond_GroundFails()
    {
        Start("Game_Play");
        GameObject car = GameObject.FindWithTag("Player");
        Collider rock = Thing("FallingObjects");
        // One collision with two contact points makes two sparks but deals 10 damage only once:
        // 100 to 90, bar 0.9.
        car.SendMessage("OnCollisionEnter", new Collision(rock, new Vector3(0, 1, 0), new Vector3(1, 1, 0)));
        Assert.Equal(2, GameObject.FindGameObjectsWithTag("Spark").Length);
        Assert.Equal(90, HurdleDetection.health);
        Assert.Equal(0.9f, car.GetComponent<HurdleDetection>().healthBar.fillAmount, 3);
        // A repeat within the same second does no damage, and after one second a hit costs another
        // 10.
        Hit(car, rock);
        Assert.Equal(90, HurdleDetection.health);
        Host.Run(1);
        Hit(car, rock);
        Assert.Equal(80, HurdleDetection.health);

        // Touching the ground plane fails the level with the roof message.
        Hit(car, Thing("GPlane"));
        Assert.True(Panel(1).activeSelf);
        Assert.Equal("You were supposed to stay on the roof, truck driver!", Gpc.failText.text);
    }

    [Fact]
    public void NoHealthLeftFails()
    {
        Start("Game_Play");
        // At 10 health, one 10-point hit reaches zero and fails the level.
        HurdleDetection.health = 10;
        Hit(GameObject.FindWithTag("Player"), Thing("FallingObjects"));
        Assert.True(Panel(1).activeSelf);
        Assert.StartsWith("Police Car critically damaged!", Gpc.failText.text);
    }
}
