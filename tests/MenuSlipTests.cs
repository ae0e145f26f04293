/*
 * Checks that menu state left by earlier taps doesn't carry into the next screen or purchase.
 */
using UnityEngine;
using Xunit;

// The slips of issue 4, each seen from the menu.
public class MenuSlipTests : GameTest {
	[Fact]
	public void ArcadeAfterBrowsingShowsTheFirstTrack() {
		string shown = Do("tap ARCADE", "tap NEXTTRACK", "tap BACKTOMAIN", "tap ARCADE");
		Assert.Contains("TRACK harbour", shown);
		Assert.DoesNotContain("TRACK canyon", shown);
	}

	[Fact]
	public void GarageStartsAtTheSelectedCar() {
		BuyTwoCars();
		Do("tap SSELECTCAR", "tap PSELECTCAR");
		Assert.Equal(1, Saved().careerselectedcar);
		// The garage opens at car2, so one step forward wraps to car1, shown with power 200.
		Assert.Contains("POWER 200", Do("tap SSELECTCAR", "tap PNEXTCAR"));
	}

	[Fact]
	public void BuyTuneIsGreyedAfterAnEarlierPick() {
		Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR");
		SaveCredits(1500);
		Assert.Contains("BUYTUNE (grey)", Do("tap TUNECAR", "tap ENGINE", "tap STAGE1", "tap STAGE2"));
		// Stock is already fitted, so picking it after stage 1 keeps the buy grey and free.
		Assert.Contains("BUYTUNE (grey)", Do("tap STAGE1", "tap STOCK"));
		Do("tap BUYTUNE");
		Assert.Equal(1500, Saved().careercash);
	}
}
