/*
 * xUnit tests that play the game through Program.Run, using the same lines the console loop reads,
 * and check the printed output and scene state. Each test's constructor sends console output to
 * one static writer, clears PlayerPrefs, sets English and loads PlayerStaging; the auto-login
 * answer arrives in that action's own frame. Play empties the writer first, so it returns only
 * what its own lines printed. The stub's accounts are static and outlive reloads, so each account
 * test takes a username of its own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class GameTests
{
	static StringWriter output = new();

	public GameTests()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Localization.language = "English";
		Play("Application LoadLevel PlayerStaging");
	}

	static string Play(params string[] lines)
	{
		output.GetStringBuilder().Clear();
		Array.ForEach(lines, line => Program.Run(line));
		return output.ToString();
	}

	static bool Shown(string path) => GameObject.Find(path).activeSelf;
	static string Text(string path) => GameObject.Find(path).GetComponent<UILabel>().text;

	/// <summary>
	/// The confirm's closing frame delivers the service's answer, so the outcome is on screen by
	/// the time SetUp returns.
	/// </summary>
	static string SetUp(string username, string email, string password2) => Play("MultiplayerUserAccountPanel OnSetupAccountClicked",
		"UsernameInput = " + username, "EmailInput = " + email, "PasswordInput = secret", "Password2Input = " + password2,
		"MultiplayerSetupAccountPanel OnSetupAccountConfirmClicked");

	[Fact]
	public void ChoosingSavingAndShowingALanguage()
	{
		// -40 is FrenchLanguage's y in Program.Build.
		Assert.Contains("RadioImage at (0, -40, 0)", Play("Languages/FrenchLanguage repositionRadioBtnImage"));
		Assert.Contains("Languages hidden\nlevel PlayerStaging loaded", Play("Languages/FrenchLanguage saveLanguage"));
		// No object has this name, so Run calls the static get on that type and returns its
		// result.
		Assert.Equal("Nom d'utilisateur", Program.Run("SteamLocalizationManager get UsernameKey"));
		Assert.Equal("NoSuchKey", SteamLocalizationManager.get("NoSuchKey"));
		Assert.Contains("RadioImage at (0, -40, 0)", Play("Languages/EnglishLanguage positionLanguageBtn"));
		// Any level but PlayerStaging gives Main Camera a GamePlay, and saving there must not
		// reload the level.
		Play("Application LoadLevel Game");
		Assert.DoesNotContain("loaded", Play("Languages/FrenchLanguage saveLanguage"));
		Assert.False(Shown("Languages"));
	}

	[Fact]
	public void ClickSoundsPlayOnlyWithEffectsOn()
	{
		// Needs Resources/button2.wav beside the test binary, because the Resources stub gives
		// null without it.
		Assert.Contains("BackgroundImg plays button2", Play("Buttons onclickBtn"));
		PlayerPrefs.SetInt("Effects", 0);
		Assert.DoesNotContain("plays", Play("Buttons onclickBtn"));
	}

	[Fact]
	public void PlayersAreAddedAndRemoved()
	{
		Play("Buttons add", "Buttons add", "Buttons remove");
		Assert.Equal("Player 1", Text("PlayerList"));
		Assert.DoesNotContain("Exception", Play("Buttons remove", "Buttons remove"));
		Assert.Equal("", Text("PlayerList"));
	}

	[Fact]
	public void NewMessageFadesInHoldsAndFadesOut()
	{
		var sprite = GameObject.Find("NewMessagePopUp").GetComponent<UISprite>();
		// The words convert to "Hi", "Bob", false and PlayerColor.Red, and Run's closing frame has
		// already stepped the fade once.
		Play("NewMessagePopUp ShowMessage Hi Bob false Red");
		Assert.Equal("[ff0000]Bob[-]: Hi", Text("ChatMessage/Label"));
		Assert.Equal(20, sprite.height);
		Assert.Equal(0.25f, sprite.alpha);
		Play("wait 1.2");
		Assert.Equal(1f, sprite.alpha);
		Play("NewMessagePopUp ShowMessage Hi Bob false Red", "wait 1.2");
		Assert.Equal(1f, sprite.alpha);
		Play("wait 1");
		Assert.Equal(0f, sprite.alpha);
	}

	[Fact]
	public void SettingUpTheAccountShowsItOnTheAccountPanel()
	{
		// The account panel was shown in the constructor's frame after its component had been
		// passed over, so this frame brings its first Start and Update.
		Assert.Contains("Username:", Play("wait 0.1"));
		Assert.True(Shown("SetupAccountButton"));
		Assert.False(Shown("ResetPasswordButton"));
		Assert.Contains("EmailInput selected", Play("MultiplayerSetupAccountPanel OnUsernameSubmited"));
		Assert.Contains("LoadingWindow shown", SetUp("alice", "a@b.org", "secret"));
		Assert.Equal("alice", Text("UsernameLabel"));
		Assert.Equal("a@b.org", Text("EmailLabel"));
		Assert.False(Shown("SetupAccountButton"));
		Assert.True(Shown("ResetPasswordButton"));
	}

	[Fact]
	public void DifferingPasswordsOrARefusedRequestShowAnError()
	{
		// No loading window appears because the mismatch is caught before any request is sent.
		Assert.DoesNotContain("LoadingWindow", SetUp("carol", "c@b.org", "other"));
		Assert.Equal("Passwords do not match", Text("MessageLabel"));
		// carol is still free, because the first attempt never reached the service.
		SetUp("carol", "carol", "secret");
		Assert.Equal("Invalid email address", Text("MessageLabel"));
	}

	[Fact]
	public void TheDisplayNameChangesOnlyWhenAccepted()
	{
		Play("DisplayNameInput = Captain", "MultiplayerUserAccountPanel OnChangeDisplayNameRequest");
		Assert.Equal("Captain", MultiplayerHelper.MultiplayerHelperInstance.DisplayName);
		Assert.EndsWith("DisplayNameInput: Captain\n", Play("DisplayNameInput = Cx", "MultiplayerUserAccountPanel OnChangeDisplayNameRequest"));
		Assert.Equal("Display name must be 3 to 25 characters", Text("MessageLabel"));
	}

	[Fact]
	public void ResettingThePasswordMailsTheStoredAddress()
	{
		SetUp("dave", "d@b.org", "secret");
		// The stub prints the mail during the request, while the answer that hides the loading
		// window runs in the closing frame, so it prints last.
		var log = Play("MultiplayerUserAccountPanel OnResetPasswordClicked");
		Assert.StartsWith("mail to d@b.org", log);
		Assert.EndsWith("LoadingWindow hidden\n", log);
	}

	[Fact]
	public void SigningOutShowsTheLoginPanelAndStopsRequests()
	{
		SetUp("erin", "e@b.org", "secret");
		Play("MultiplayerUserAccountPanel OnSignOutClicked", "Application LoadLevel PlayerStaging");
		Assert.True(Shown("MultiplayerLoginPanel"));
		Assert.Null(PlayFabIntegration.PlayFabIntegrationInstance.Email);
		// Connection problem is the error shown when a request goes unsent.
		Play("MultiplayerUserAccountPanel OnResetPasswordClicked");
		Assert.Equal("Connection problem", Text("MessageLabel"));
	}

	[Fact]
	public void BackReturnsToThePreviousPanel()
	{
		Play("MultiplayerUserAccountPanel SetPreviousPanel MultiplayerSetupAccountPanel", "MultiplayerUserAccountPanel BackToPreviousPanel");
		Assert.True(Shown("MultiplayerSetupAccountPanel"));
	}

	[Fact]
	public void ConnectionsKeepTheirRailsAndCities()
	{
		var rails = new List<RailToBuildInfo>();
		var city = new BoardFieldHex();
		Assert.Same(city, Factory.newConnectionToBuild(rails, city, null).startCity);
		// Arguments follow the longer constructor's order, so rails lands in railsToBuild2 and
		// city in goalCity2.
		var connection = Factory.newConnectionToBuild(null, rails, null, null, null, city);
		Assert.Same(rails, connection.railsToBuild2);
		Assert.Same(city, connection.goalCity2);
	}

	[Fact]
	public void WhereCanGoCopiesTheList()
	{
		var source = new List<int> { 1, 2 };
		Factory.whereCanGo(source).Add(3);
		Assert.Equal(new[] { 1, 2 }, Factory.whereCanGo(source));
		Assert.Empty(Factory.whereCanGo());
	}
}
