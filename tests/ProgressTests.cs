/*
 * Checks that progress survives a save and reload, that credits and wins altered without matching
 * hash strings are replaced by defaults, and that the reset methods clear the race fields.
 */
using UnityEngine;
using Xunit;

public class ProgressTests : GameTest {
	[Fact]
	public void FirstLoadWritesDefaultsAndSavesPersist() {
		Save save = Saved();
		Assert.Equal(10000, save.careercash);
		Assert.True(save.audio && save.tractioncontrol && save.abs && !save.accelerometr && !save.highgraphics);
		save.careercash = 4321;
		// Each value is written with its hash string, so the reload accepts it.
		save.cashhash = 4321.GetHashCode().ToString();
		save.careerracewins = 3;
		save.racewinhash = 3.GetHashCode().ToString();
		StaticRaceClass.saveprogress();
		// With mygame cleared, the values below have to come back through loadprogress.
		StaticRaceClass.mygame = null;
		Assert.Equal(4321, Saved().careercash);
		Assert.Equal(3, StaticRaceClass.mygame.careerracewins);
	}
}

public class ProgressRuleTests : GameTest {
	static void SaveTampered(bool withLists) {
		Save save = Saved();
		save.playercars = withLists ? new System.Collections.Generic.List<Careerplayercarsaving>() : null;
		save.trackrecords = withLists ? new System.Collections.Generic.List<Records>() : null;
		save.careercash = 99999;
		save.careerracewins = 7;
		save.audio = false;
		StaticRaceClass.saveprogress();
	}

	[Fact]
	public void ChangedCreditsOrWinsAreReset() {
		SaveTampered(true);
		// The hashes were left stale, so the load falls back to defaults, audio included, and a
		// second load keeps them.
		Save save = Saved();
		Assert.Equal(10000, save.careercash);
		Assert.Equal(0, save.careerracewins);
		Assert.True(save.audio);
		Assert.Equal(10000, Saved().careercash);
		// With null car and record lists the load still ends at 10000 credits.
		SaveTampered(false);
		Assert.Equal(10000, Saved().careercash);
		Assert.True(StaticRaceClass.hashcheck_int(5, 5.GetHashCode().ToString()));
		Assert.False(StaticRaceClass.hashcheck_int(6, 5.GetHashCode().ToString()));
	}

	[Fact]
	public void ResetsClearTheRaceState() {
		StaticRaceClass.racestart = StaticRaceClass.win = StaticRaceClass.draw = StaticRaceClass.player2active = true;
		StaticRaceClass.driftpoints = StaticRaceClass.pl1_drft = 5;
		StaticRaceClass.timer = StaticRaceClass.pl1_time = 3;
		StaticRaceClass.reset_class();
		StaticRaceClass.reset2players();
		Assert.False(StaticRaceClass.racestart || StaticRaceClass.win || StaticRaceClass.draw || StaticRaceClass.player2active);
		Assert.Equal(0, StaticRaceClass.driftpoints + StaticRaceClass.pl1_drft);
		Assert.Equal(0, StaticRaceClass.timer + StaticRaceClass.pl1_time);
	}
}
