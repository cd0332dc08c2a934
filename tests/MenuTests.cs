using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void MissionButtonOpensMissionSelection()
	{
		Play.Start();
		Assert.True(Play.Drew("texture", "missionBtn"));
		Assert.False(Play.Drew("texture", "mission1"));
		Engine.Touch(560, 400);
		Assert.True(Play.Drew("texture", "mission1"));
		Assert.True(Play.Drew("texture", "startBtn"));
	}
}
