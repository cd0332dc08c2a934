/*
 * Loads the start scene, then a level, and checks that the objects and tags the scripts look up
 * exist and that no logged line starts with "error".
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
	[Fact]
	public void EachLevelHoldsWhatItsScriptsLookUp()
	{
		Play.Start();
		Assert.NotNull(Play.Find("ads"));
		Assert.NotNull(Play.Find("MainMenuUI"));
		Play.Level();
		// GameObject.Find returns only active objects, and a missing one converts to false, so the
		// failure message is its name.
		foreach (string name in new[] { "ads", "HelpScreenText", "PopupMessage", "Player Tank", "TurretParticlePos", "TurrePosition", "GunPaticlePosition",
			"pac_3_lau0", "pac_3_laun", "window", "TunnelCollider", "Tank12Collider" })
			Assert.True(GameObject.Find(name), name);
		for (int i = 1; i <= 12; i++)
			Assert.NotNull(Play.Find("OilTanker" + i));
		for (int i = 1; i <= 8; i++)
			Assert.True(GameObject.FindGameObjectWithTag("MachBox" + i), "MachBox" + i);
		Assert.Empty(Engine.Log.FindAll(l => l.StartsWith("error")));
	}
}
