/*
 * Declares the modes a simulation value course can follow and the time units of a step, each with
 * a fixed integer value.
 */
namespace SDCEngine {

	/// <summary>
	/// mode of a system dynamics value course
	/// </summary>
	public enum SDMode {
		free_steps = 0,
		stable = 1,
		up = 2,
		down = 3,
		squared = 4,
		exponential = 5,
		sqroot = 6,
		saturated = 7,
		bell_curved = 8,
		trending = 9,
	}

	/// <summary>
	/// time unit of a simulation step
	/// </summary>
	public enum SDTimeUnit {
		seconds = 0,
		minutes = 1,
		hours = 2,
		days = 3,
		weeks = 4,
		months = 5,
		years = 6,
	}
}
