using System.Linq;
using UnityEngine;
using Xunit;

public class ZombieTests : SceneTest
{
	static ZombieScene Wave()
	{
		ZombieScene s = ZombieScene.Build();
		Engine.RunFrames(100);
		return s;
	}

	[Fact]
	public void TheWaveSpawnsOneZombieEachRateOfSpawnSpacedApart()
	{
		ZombieScene.Build();
		Engine.RunFrames(30);
		Assert.Single(ZombieScene.Zombies());
		Engine.RunFrames(25);
		Assert.Equal(2, ZombieScene.Zombies().Length);
		Engine.RunFrames(100);
		GameObject[] zombies = ZombieScene.Zombies();
		Assert.Equal(3, zombies.Length);
		Assert.True(Vector3.Distance(zombies[1].transform.position, zombies[2].transform.position) >= 1f);
		Assert.All(zombies, z => Assert.InRange(z.transform.position.z, -14f, -6f));
	}

	[Fact]
	public void CreateBulletMakesATaggedBulletAtTheEmitterWithItsSound()
	{
		ZombieScene s = ZombieScene.Build();
		s.gun.createBullet();
		GameObject bullet = ZombieScene.Bullets().Single();
		Assert.Equal((0f, 0.3f, 0f), (bullet.transform.position.x, bullet.transform.position.y, bullet.transform.position.z));
		Assert.Equal("fireBulletAudioClip", s.gun.audio.played.Single().name);
	}

	[Fact]
	public void ABulletFliesHitsAZombieAndIsGone()
	{
		ZombieScene s = Wave();
		s.Shoot();
		Assert.Empty(ZombieScene.Bullets());
		GameObject hit = ZombieScene.Zombies().OrderByDescending(z => z.transform.position.z).First();
		moveEnemies zombie = hit.GetComponent<moveEnemies>();
		Assert.Equal(20, zombie.zombieHealth);
		Assert.True(hit.transform.Find("BloodSpurt").gameObject.particleEmitter.emit);
		Assert.True(zombie.getTimeZombieWasShotAt && zombie.isHoldingPlaceAfterGettingShot);
		Assert.Equal(Time.time - Engine.fixedDeltaTime, zombie.lastTimeBloodEmitted, 3);
	}

	[Fact]
	public void APiercingBulletHitsAgainAndOneThatMeetsNothingLastsItsLifetime()
	{
		ZombieScene s = Wave();
		s.bulletPrefab.GetComponent<bulletMovement>().piercingLevel = 2;
		s.Shoot();
		Assert.Equal(10, ZombieScene.Zombies().OrderByDescending(z => z.transform.position.z).First().GetComponent<moveEnemies>().zombieHealth);
		s = ZombieScene.Build();
		s.spawner.amountOfZombiesPerWave = 0;
		s.gun.createBullet();
		Engine.RunFrames(199);
		Assert.Single(ZombieScene.Bullets());
		Engine.RunFrames(2);
		Assert.Empty(ZombieScene.Bullets());
	}

	[Fact]
	public void NothingSpawnsOrMovesWhilePaused()
	{
		ZombieScene s = ZombieScene.Build();
		s.pause.isPaused = true;
		s.gun.createBullet();
		Engine.RunFrames(300);
		Assert.Empty(ZombieScene.Zombies());
		Assert.Equal(0f, ZombieScene.Bullets().Single().transform.position.z);
	}
}
