/// <summary>
/// Static tallies of answers; Program compares Hits across a key.
/// </summary>
public class Score {
	public static int Hits;
	public static int Misses;

	public static void AddHit() {
		Hits++;
	}

	public static void AddMiss() {
		Misses++;
	}
}
