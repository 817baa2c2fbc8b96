/*
 * Checks the customisation menu scene, which is built and run for one frame. The tests then read
 * the textures on the player and ball models, the letter slots that spell the shirt name and
 * number, the camera's view and the container's animations, and the level that gets loaded. Text
 * reaches a field through Engine.Type on its control name, and only when the matching PlayerPrefs
 * flag is set.
 */
using UnityEngine;
using Xunit;

public class CustomisationTests : SceneTest
{
	static CustomisationScene Scene()
	{
		CustomisationScene s = CustomisationScene.Build();
		// One frame wakes and starts every script, so the models already carry the chosen look
		// when the tests read them.
		Engine.RunFrame();
		return s;
	}

	static string Name(CustomisationScene s) => CustomisationScene.Slots(s.nameOdd, s.nameEven);

	static string Number(CustomisationScene s) => CustomisationScene.Slots(s.numberOdd, s.numberEven);

	[Fact]
	public void TheChosenLookIsPutOnTheModels()
	{
		CustomisationScene s = Scene();
		Assert.Equal(("kitTexture1", "skinTexture5", "bootTexture2"),
			(Parts.TextureName(s.playerModel, 0), Parts.TextureName(s.playerModel, 1), Parts.TextureName(s.playerModel, 2)));
		Assert.Equal(new[] { true, false, false, false, false }, System.Array.ConvertAll(s.hairs, h => h.renderer.enabled));
		Assert.Equal("hairColourAfroTexture1", Parts.TextureName(s.hairs[0], 0));
		Assert.Equal("ballTex01", Parts.TextureName(s.ballModel, 0));
	}

	[Fact]
	public void ABallColourPastTheLastTextureLeavesTheBallAsItIs()
	{
		// This is set before Build so the start-up code reads it, and a colour of 3 leaves the
		// ball's own "ballUnpainted" texture.
		customisationMenu.currentBallColour = 3;
		CustomisationScene s = Scene();
		Assert.Equal("ballUnpainted", Parts.TextureName(s.ballModel, 0));
	}

	[Fact]
	public void TypingANameTurnsToTheBackAndLettersItCentred()
	{
		CustomisationScene s = Scene();
		PlayerPrefs.SetInt("game_name_change", 1);
		Engine.Type("textFieldPlayerName", "Bob");
		Engine.RunFrames(2);
		Assert.Equal("back", customisationMenu.lookingAt);
		// "Bob" has three letters centred in nine slots, with three blanks on each side, while
		// "Jean-Luc" fills eight with its hyphen shown as a blank, leaving one blank on each side.
		Assert.Equal("_ _ _ B O B _ _ _", Name(s));
		Assert.Equal("7", Number(s));
		Engine.Type("textFieldPlayerName", "Jean-Luc");
		Engine.RunFrames(2);
		Assert.Equal("_ J E A N _ L U C _", Name(s));
	}

	[Fact]
	public void NumbersFillTheOddSlotOrTheEvenModelOnlyAtTheMaximum()
	{
		CustomisationScene s = Scene();
		s.menu.maxCharactersForNumberAllowed = 3;
		PlayerPrefs.SetInt("game_shirtnum_change", 1);
		// With a maximum of 3, three digits show only their first in the odd slot and fewer digits
		// hide the number; at the maximum of 2, two digits fill the even model.
		foreach ((string typed, string shown) in new[] { ("123", "1"), ("12", "hidden"), ("", "hidden") })
		{
			Engine.Type("textFieldPlayerNumber", typed);
			Engine.RunFrames(2);
			Assert.Equal(shown, Number(s));
		}
		s.menu.maxCharactersForNumberAllowed = 2;
		Engine.Type("textFieldPlayerNumber", "45");
		Engine.RunFrames(2);
		Assert.Equal("4 5", Number(s));
	}

	[Fact]
	public void TheFieldsAreShownOnlyWhenTheirFlagIsSet()
	{
		CustomisationScene s = Scene();
		Engine.Type("textFieldPlayerName", "Bob");
		Engine.RunFrames(2);
		// No name flag is set, so the typed text is ignored, the view stays "whole" and the name
		// keeps "Player".
		Assert.Equal("whole", customisationMenu.lookingAt);
		Assert.Equal("Player", customisationMenu.stringPlayerName);
	}

	[Fact]
	public void EachViewEasesTheCameraAndPlaysTheTurnClips()
	{
		CustomisationScene s = Scene();
		s.menu.setFocus("back");
		// Sixty frames are 1.2 s of stub time (0.02 s each), enough for the eased camera to come
		// within 0.05 of the marker.
		Engine.RunFrames(60);
		Assert.True(Vector3.Distance(s.camera.transform.position, s.menu.playerBackCamPosition.transform.position) < 0.05f);
		Assert.Equal(("startBack", "idleBack"), (s.container.animation.playing, s.container.animation.queued[0]));
		s.menu.setFocus("boots");
		Engine.RunFrames(60);
		Assert.True(Vector3.Distance(s.camera.transform.position, s.menu.playerBootsCamPosition.transform.position) < 0.05f);
		Assert.Equal(("endBack", "idleCustomise"), (s.container.animation.playing, s.container.animation.queued[0]));
		s.menu.loadLevel(s.menu.levelToLoad);
		Assert.Equal("level_01", Application.loadedLevelName);
	}
}
