using UnityEngine;
using Xunit;

public class ProgressTests : GameTest {
	[Fact]
	public void FirstLoadWritesDefaultsAndSavesPersist() {
		Save save = Saved();
		Assert.Equal(10000, save.careercash);
		Assert.True(save.audio && save.tractioncontrol && save.abs && !save.accelerometr && !save.highgraphics);
		save.careercash = 4321;
		save.careerracewins = 3;
		StaticRaceClass.saveprogress();
		StaticRaceClass.mygame = null;
		Assert.Equal(4321, Saved().careercash);
		Assert.Equal(3, StaticRaceClass.mygame.careerracewins);
	}
}
