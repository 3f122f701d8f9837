/*
 * Tests drive the main menu through Game with scripted clicks and check the reported sprites,
 * sounds, music, scene changes and portal calls. Mute choices are checked across three separate
 * launches.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests {

	[Fact]
	public void ContinueIsGreyedAndCannotBeClickedOnAFreshStart () {
		Game.Start();
		Assert.Equal("contBW", Game.Sprite("continueBtn"));
		Assert.Equal("nothing to click at continueBtn\n", Game.Run("click continueBtn", "wait 0.1"));
	}

	[Fact]
	public void MuteChoicesSwapSpritesPauseTheMusicAndLastIntoTheNextRun () {
		// Deleting PlayerPrefs.json here and at the end means saved mute choices come only from
		// these launches.
		File.Delete("PlayerPrefs.json");
		string first = Game.Launch("click muteSoundEffects\nclick muteMusic\nclick credits\n");
		Assert.Contains("music: Sounds2 pause", first);
		Assert.DoesNotContain("sound: click", first);

		// This launch only shows the buttons, so muted sprites must come from choices saved by the
		// first launch.
		string second = Game.Launch("show\n");
		Assert.Contains("[muteSoundEffects: mutedSE2]", second);
		Assert.Contains("[muteMusic: mutedM2]", second);
		Assert.DoesNotContain("music: Sounds2 play", second);

		string third = Game.Launch("click muteMusic\nclick muteSoundEffects\nclick credits\nshow\n");
		Assert.Contains("music: Sounds2 play", third);
		// Once effects are unmuted, the click sound comes before the switch to scene 3.
		Assert.Contains("sound: click\nscene 3", third);
		Assert.Contains("[muteMusic: mutedM]", third);
		File.Delete("PlayerPrefs.json");
	}

	[Fact]
	public void CreditsAndBackMoreGamesAndThePortalLogo () {
		Game.Start();
		Assert.Contains("portal: more games", Game.Run("click moreGames"));
		Assert.Equal("page: GameAPI.Branding.getLogo().action();\n", Game.Run("click SpilLogo"));
		Assert.Equal("sound: click\nscene 3\n", Game.Run("click credits"));
		Assert.Contains("portal: more games", Game.Run("click moreGames"));
		// Back returns to scene 0, where playBtn must exist again.
		Assert.Equal("sound: click\nscene 0\n", Game.Run("click back"));
		Assert.NotNull(GameObject.Find("playBtn"));
	}
}
