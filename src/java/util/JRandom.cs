/*
 * JRandom.cs
 * java.util.Random: Java's 48-bit linear congruential generator, so a seed gives the same
 * sequence Java gives.
 */
namespace java.util {

public class JRandom {
	private const long MULTIPLIER = 0x5DEECE66DL;
	private const long ADDEND = 0xBL;
	private const long MASK = (1L << 48) - 1;

	private static long seedUniquifier_ = 8682522807148012L;
	private static readonly object uniquifierLock_ = new object();

	private long seed_;
	private readonly object lock_ = new object();

	public JRandom() : this(NextSeedUniquifier() ^ System.Diagnostics.Stopwatch.GetTimestamp()) {
	}

	public JRandom(long seed) {
		SetSeed(seed);
	}

	private static long NextSeedUniquifier() {
		lock (uniquifierLock_) {
			seedUniquifier_ = unchecked(seedUniquifier_ * 1181783497276652981L);
			return seedUniquifier_;
		}
	}

	public void SetSeed(long seed) {
		lock (lock_) {
			seed_ = (seed ^ MULTIPLIER) & MASK;
		}
	}

	protected int Next(int bits) {
		lock (lock_) {
			seed_ = unchecked(seed_ * MULTIPLIER + ADDEND) & MASK;
			return unchecked((int)(seed_ >> (48 - bits)));
		}
	}

	public int NextInt() {
		return Next(32);
	}

	// uniform in [0, bound)
	public int NextInt(int bound) {
		if (bound <= 0) {
			throw new System.ArgumentException("bound must be positive");
		}
		int r = Next(31);
		int m = bound - 1;
		if ((bound & m) == 0) {
			r = (int)((bound * (long)r) >> 31);
		} else {
			for (int u = r; unchecked(u - (r = u % bound) + m) < 0; u = Next(31)) {
			}
		}
		return r;
	}
}
}
