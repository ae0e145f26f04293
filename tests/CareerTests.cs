/*
 * Drives the career menus with Do and checks the printed screens and the saved Save: buying a
 * first car, browsing owned cars, fitting engine stages and starting career races. From the
 * starting 10000 credits car1 leaves 7000 and car2 leaves 4000, so BuyTwoCars leaves 1000.
 * SaveCredits sets other balances before a screen reads them.
 */
using UnityEngine;
using Xunit;

// Jobs 5 to 9: the career's shop, garage, tuning and races, and the rules they rest on.
public class CareerTests : GameTest {
	[Fact]
	public void CareerOpensTheShopUntilACarIsOwned() {
		// With no car owned, CAREER opens the car shop rather than the career menu.
		Assert.Contains("CNEXTCAR | CPREVIOUSCAR | BUYCAR | BACKTOCAREER", Do("tap CAREER"));
		Assert.Contains("SHOP | SSELECTCAR", Do("tap BUYCAR", "tap CSELECTCOLOR"));
		Assert.Contains("SETTINGS | ARCADE", Do("tap BACKMMENU"));
		string shown = Do("tap CAREER");
		Assert.Contains("SHOP | SSELECTCAR | TUNECAR | SRACE | BACKMMENU", shown);
		Assert.Contains("car on show: car1(Clone), paint red", shown);
	}

	[Fact]
	public void ShopSellsAffordableCars() {
		Assert.Contains("MASS 1200KG; CREDITS 3000 Cr | CREDITS 10000 Cr", Do("tap CAREER"));
		// Stepping back from the first car wraps to one the 10000 credits can't buy, so BUYCAR is
		// grey and tapping it changes nothing.
		Assert.Contains("BUYCAR (grey)", Do("tap CPREVIOUSCAR"));
		Assert.Contains("CNEXTCAR", Do("tap BUYCAR"));
		Assert.Contains("BUY YOUR FIRST CAR TO CONTINUE", Do("tap BACKTOCAREER"));
		// One step back from there is car index 1, bought below for 6000; each BUYCAR tap restarts
		// the paint at red.
		Assert.Contains("paint red", Do("tap CPREVIOUSCAR", "tap BUYCAR"));
		Assert.Contains("paint black", Do("tap CPREVIOUSCOLOR"));
		Assert.Contains("paint red", Do("tap BACKTOBUY", "tap BUYCAR"));
		Assert.Contains("SHOP | SSELECTCAR", Do("tap CNEXTCOLOR", "tap CSELECTCOLOR"));
		Save save = Saved();
		Assert.Equal(4000, save.careercash);
		Assert.Equal(1, save.playercars[0].car_index);
		Assert.Equal(0.3f, save.playercars[0].gcolor);
		Assert.Equal(0, save.careerselectedcar);
	}

	[Fact]
	public void ExactlyEnoughCreditsBuyACar() {
		SaveCredits(3000);
		// A balance equal to the price keeps BUYCAR active; one credit less greys it.
		Assert.Contains("BUYCAR | BACKTOCAREER", Do("tap CAREER"));
		Do("tap BACKTOCAREER", "tap BACKTOCAREER");
		SaveCredits(2999);
		Assert.Contains("BUYCAR (grey)", Do("tap CNEXTCAR", "tap CPREVIOUSCAR"));
	}

	[Fact]
	public void GarageBrowsesAndSelectsOwnedCars() {
		BuyTwoCars();
		string shown = Do("tap SSELECTCAR");
		// The garage opens on car2, the selected car after BuyTwoCars.
		Assert.Contains("PNEXTCAR | PPREVIOUSCAR | PSELECTCAR | PBACK | POWER 300", shown);
		Assert.Contains("car2(Clone), paint blue", shown);
		Assert.Contains("car1(Clone), paint red", Do("tap PPREVIOUSCAR"));
		Assert.Contains("SHOP | SSELECTCAR", Do("tap PSELECTCAR"));
		Assert.Equal(0, Saved().careerselectedcar);
		Assert.Contains("car1(Clone), paint red", Do("tap SSELECTCAR", "tap PNEXTCAR", "tap PBACK"));
		Assert.Equal(0, Saved().careerselectedcar);
	}

	[Fact]
	public void TuningBuysAPartAndShowsTheCarWithIt() {
		Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR");
		string shown = Do("tap TUNECAR", "tap ENGINE");
		Assert.Contains("ENGINE | WEIGHT (grey) | GEARBOX (grey) | TIRES (grey) | BACKFROMTUNE | CREDITS 7000 Cr", shown);
		Assert.Contains("BUYTUNE (grey) | * stock", shown);
		// Stage 1 is priced at 1000 and lifts the shown power from 200 to 240, the same 1.2 factor
		// the player's Drivetrain gets below.
		Assert.Contains("BUYTUNE | * stage 1 | SELECTED 1000 Cr; POWER 240", Do("tap STAGE1"));
		Assert.Contains("ENGINE | WEIGHT | GEARBOX | TIRES | BACKFROMTUNE | CREDITS 6000 Cr", Do("tap BUYTUNE"));
		Assert.True(Saved().playercars[0].car_engine1);
		Assert.Equal(147100 * 1.2f, GameObject.FindGameObjectWithTag("Player").GetComponent<Drivetrain>().maxPower);
		Assert.Contains("* stock | SELECTED +1000 Cr", Do("tap ENGINE", "tap STOCK"));
	}

	[Fact]
	public void BuyPartChargesAndRefundsEachMove() {
		Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR");
		SaveCredits(3000);
		Do("tap TUNECAR");
		// From 3000, each move pays or refunds the gap between the fitted stage and the picked
		// one: stage 1 costs 1000, stage 2 a further 1500, and stepping down returns the same
		// sums.
		foreach (var move in new (string stage, int credits)[] { ("STAGE1", 2000), ("STAGE2", 500), ("STAGE1", 2000), ("STOCK", 3000), ("STAGE2", 500), ("STOCK", 3000) }) {
			Assert.Contains("CREDITS " + move.credits + " Cr", Do("tap ENGINE", "tap " + move.stage, "tap BUYTUNE"));
			Assert.Equal(move.credits, Saved().careercash);
		}
		Do("tap ENGINE", "tap STAGE1", "tap BUYTUNE");
		// 1499 is one short of the 1500 from stage 1 to stage 2, so the buy is grey and the tap
		// changes nothing.
		SaveCredits(1499);
		Assert.Contains("BUYTUNE (grey) | * stage 2 | SELECTED 1500 Cr", Do("tap ENGINE", "tap STAGE2"));
		Do("tap BUYTUNE");
		Assert.Equal(1499, Saved().careercash);
	}

	[Fact]
	public void BackFromTuneClosesThePartThenTheScreen() {
		Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR");
		// The trailing newline checks that the part list is the last line, with the stage options
		// closed by the first BACKFROMTUNE.
		Assert.Contains("ENGINE | WEIGHT | GEARBOX | TIRES | BACKFROMTUNE | CREDITS 7000 Cr\n", Do("tap TUNECAR", "tap WEIGHT", "tap BACKFROMTUNE"));
		Assert.Contains("SHOP | SSELECTCAR", Do("tap BACKFROMTUNE"));
	}

	[Fact]
	public void CareerRaceLoadsTheTrackWithTheSelectedCar() {
		BuyTwoCars();
		Assert.Contains("CBACKTOCR | CREDITS 1000 Cr | TRACK docks (race)", Do("tap SRACE"));
		Assert.Contains("SHOP | SSELECTCAR", Do("tap CBACKTOCR"));
		string shown = Do("tap SRACE", "tap CRACE");
		Assert.Contains("set-up: mode 1, level docks, careerrace True, player car2 blue", shown);
		CarController controller = StaticRaceClass.playerscar.GetComponent<CarController>();
		// Touch steering, traction control and ABS follow the default settings.
		Assert.True(controller.enabled && controller.mobile_input && controller.tractionControl && controller.abs);
	}

	[Fact]
	public void LockedCareerTrackCannotBeRaced() {
		Do("tap CAREER", "tap BUYCAR", "tap CSELECTCOLOR", "tap SRACE");
		Assert.Contains("CRACE | CBACKTOCR | CREDITS 7000 Cr | TRACK quarry", Do("tap CNEXTTRACK"));
		// summit needs a win, so CRACE is grey and tapping it stays on the menu level.
		Assert.Contains("CRACE (grey) | CBACKTOCR | CREDITS 7000 Cr | TRACK summit (race), needs 1 win", Do("tap CNEXTTRACK"));
		Assert.Contains("level choosecar", Do("tap CRACE"));
		Assert.Contains("TRACK docks", Do("tap CNEXTTRACK"));
		Assert.Contains("TRACK summit", Do("tap CPREVIOUSTRACK"));
		// Reopening the race panel starts again at docks.
		Assert.Contains("CRACE | CBACKTOCR | CREDITS 7000 Cr | TRACK docks", Do("tap CBACKTOCR", "tap SRACE"));
		Assert.Contains("level docks", Do("tap CRACE"));
	}
}
