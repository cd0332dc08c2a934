/*
 * Drives the main menu by Touch coordinates and Escape. It checks which textures are drawn in the
 * next frame and what PlayerPrefs stores for the music and sound settings and the unlocked level.
 * It also checks which level loads and whether the game quits.
 */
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

	[Fact]
	public void MusicAndSoundIconsFlipTheirSettings()
	{
		Play.Start();
		GameObject musicOff = Play.Find("MusicOff");
		// The first touch stores "True" for "Music On", draws the musicOff icon and deactivates
		// MusicOff, and a second touch flips all three back.
		Engine.Touch(1190, 60);
		Engine.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("Music On"));
		Assert.True(Play.Drew("texture", "musicOff"));
		Assert.False(musicOff.activeInHierarchy);
		Engine.Touch(1190, 60);
		Engine.Frame();
		Assert.Equal("False", PlayerPrefs.GetString("Music On"));
		Assert.True(Play.Drew("texture", "musicOn"));
		Assert.True(musicOff.activeInHierarchy);

		// The sound icon at 1190,190 toggles "Sound Status" the same way.
		Engine.Touch(1190, 190);
		Engine.Frame();
		Assert.Equal("True", PlayerPrefs.GetString("Sound Status"));
		Assert.True(Play.Drew("texture", "soundOff"));
		Assert.False(Play.Drew("texture", "soundOn"));
		Engine.Touch(1190, 190);
		Assert.Equal("False", PlayerPrefs.GetString("Sound Status"));
	}

	[Fact]
	public void HelpScreenAndItsOkButton()
	{
		Play.Start();
		Engine.Touch(560, 540);
		Engine.Frame();
		Assert.True(Play.Drew("texture", "HelpScreen"));
		Assert.False(Play.Drew("texture", "missionBtn"));
		Engine.Touch(560, 600);
		Engine.Frame();
		Assert.False(Play.Drew("texture", "HelpScreen"));
		Assert.True(Play.Drew("texture", "missionBtn"));
	}

	[Fact]
	public void MissionArrowsLockBackAndStart()
	{
		Play.Start();
		Engine.Touch(560, 400);
		// The left arrow does nothing on mission 1.
		Engine.Touch(70, 300);
		Engine.Frame();
		Assert.True(Play.Drew("texture", "mission1"));
		// Six right arrows stop at mission 5, where Start is disabled.
		for (int i = 0; i < 6; i++)
			Engine.Touch(1200, 300);
		Engine.Frame();
		Assert.True(Play.Drew("texture", "mission5"));
		Assert.True(Play.Drew("texture", "startDisable"));
		// Three left arrows go from 5 to 2, which is drawn locked.
		for (int i = 0; i < 3; i++)
			Engine.Touch(70, 300);
		Engine.Frame();
		Assert.True(Play.Drew("texture", "mission2"));
		Assert.True(Play.Drew("texture", "lock"));

		// Mission 2 stays locked until LevelSel is 2.
		Engine.Touch(630, 550);
		Engine.Frame();
		Assert.Equal(0, Application.loadedLevel);
		PlayerPrefs.SetInt("LevelSel", 2);
		Engine.Frame();
		Assert.False(Play.Drew("texture", "lock"));
		Engine.Touch(100, 40);
		Engine.Frame();
		Assert.True(Play.Drew("texture", "missionBtn"));
		// The mission selection reopens on mission 2, now unlocked, so Start loads level 2 with
		// the activity indicator.
		Engine.Touch(560, 400);
		Engine.Touch(630, 550);
		Assert.Equal(1, Play.Said("activity indicator shown"));
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void EscapeAndTheQuitDialog()
	{
		Play.Start();
		Engine.Key(KeyCode.Escape);
		Assert.True(Play.Drew("texture", "quit"));
		Engine.Touch(850, 460);
		Engine.Frame();
		Assert.False(Play.Drew("texture", "quit"));
		// Escape toggles the quit dialog, so pressing it twice leaves it closed.
		Engine.Key(KeyCode.Escape);
		Engine.Key(KeyCode.Escape);
		Assert.False(Play.Drew("texture", "quit"));

		// In help or mission selection, Escape goes back to the menu.
		Engine.Touch(560, 540);
		Engine.Key(KeyCode.Escape);
		Engine.Frame();
		Assert.True(Play.Drew("texture", "missionBtn"));
		Assert.False(Play.Drew("texture", "quit"));

		Engine.Key(KeyCode.Escape);
		// This is the dialog's confirm button, which quits and logs one quit line.
		Engine.Touch(420, 460);
		Assert.True(Engine.Quit);
		Assert.Equal(1, Play.Said("quit"));
	}
}
