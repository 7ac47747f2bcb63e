// Stand-in for the game's ad controller, which is not here and is not rebuilt: only the flag the
// menu sets while a stage screen is open.
public class AdsControl {
	public static AdsControl Instance { get; } = new AdsControl();
	public bool showoffergameplay;
}
