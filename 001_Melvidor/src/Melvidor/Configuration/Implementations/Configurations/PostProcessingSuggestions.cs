/*
 * A plain, mutable bag of post-processing settings: cleaning times for a glycol stage, an IPA
 * stage and two water stages, plus drying and curing times and a few flags. Each property reads
 * and writes its backing field directly, with no validation or conversion, so unset values stay at
 * 0 or false.
 */
using Melvidor.Configuration.Interfaces.Configurations;

namespace Melvidor.Configuration.Implementations.Configurations;

public class PostProcessingSuggestions
{
    private int cleaningGlycolTime;

    /// <summary>
    /// Stored on its own; nothing here relates it to CleaningGlycolTime, so any ordering between
    /// the minimum and the maximum is up to callers.
    /// </summary>
    private int cleaningGlycolTimeMax;

    private bool cleaningGlycolIsIpa;

    private int cleaningIpaTime;

    private int cleaningIpaTimeMax;

    private int cleaningWaterTimeStage1;

    private int cleaningWaterTimeStage2;

    /// <summary>
    /// Only stored as a flag; no code in this class rescales the cleaning times based on it.
    /// </summary>
    private bool cleaningTimeInSeconds;

    private int dryingTime;

    private int curingTime;

    /// <summary>
    /// Like the other maximum fields, it is independent of its base value, CuringTime.
    /// </summary>
    private int curingTimeMax;

    private bool waterCuring;

    private bool isCustomMachine;

	public int CleaningGlycolTime
	{
        get { return this.cleaningGlycolTime; }
        set { this.cleaningGlycolTime = value; }
    }

	public int CleaningGlycolTimeMax
    {
        get { return this.cleaningGlycolTimeMax; }
        set { this.cleaningGlycolTimeMax = value; }
    }

	public bool CleaningGlycolIsIpa
    {
        get { return this.cleaningGlycolIsIpa; }
        set { this.cleaningGlycolIsIpa = value; }
    }

	public int CleaningIpaTime
    {
        get { return this.cleaningIpaTime; }
        set { this.cleaningIpaTime = value; }
    }

	public int CleaningIpaTimeMax
    {
        get { return this.cleaningIpaTimeMax; }
        set { this.cleaningIpaTimeMax = value; }
    }

	public int CleaningWaterTimeStage1
    {
        get { return this.cleaningWaterTimeStage1; }
        set { this.cleaningWaterTimeStage1 = value; }
    }

	public int CleaningWaterTimeStage2
    {
        get { return this.cleaningWaterTimeStage2; }
        set { this.cleaningWaterTimeStage2 = value; }
    }

	public bool CleaningTimeInSeconds
    {
        get { return this.cleaningTimeInSeconds; }
        set { this.cleaningTimeInSeconds = value; }
    }

	public int DryingTime
    {
        get { return this.dryingTime; }
        set { this.dryingTime = value; }
    }

	public int CuringTime
    {
        get { return this.curingTime; }
        set { this.curingTime = value; }
    }

	public int CuringTimeMax
    {
        get { return this.curingTimeMax; }
        set { this.curingTimeMax = value; }
    }

	public bool WaterCuring
    {
        get { return this.waterCuring; }
        set { this.waterCuring = value; }
    }

	public bool IsCustomMachine
    {
        get { return this.isCustomMachine; }
        set { this.isCustomMachine = value; }
    }
}
