/// <summary>
/// Holds six boolean values fixed at construction, each exposed through its own getter; no member
/// changes them afterwards, so an instance acts as a read-only bundle of switches.
/// </summary>
internal class BoolFlags
{
	private bool firstFlag;

	private bool secondFlag;

	private bool thirdFlag;

	private bool fourthFlag;

	private bool fifthFlag;

	private bool sixthFlag;

	/// <summary>
	/// Arguments map by position, first to sixth, so swapping two at a call site silently swaps the
	/// flags.
	/// </summary>
	public BoolFlags(bool first, bool second, bool third, bool fourth, bool fifth, bool sixth)
	{
		this.firstFlag = first;
		this.secondFlag = second;
		this.thirdFlag = third;
		this.fourthFlag = fourth;
		this.fifthFlag = fifth;
		this.sixthFlag = sixth;
	}

	public bool GetFirstFlag()
	{
		return this.firstFlag;
	}

	public bool GetSecondFlag()
	{
		return this.secondFlag;
	}

	public bool GetThirdFlag()
	{
		return this.thirdFlag;
	}

	public bool GetFourthFlag()
	{
		return this.fourthFlag;
	}

	public bool GetFifthFlag()
	{
		return this.fifthFlag;
	}

	public bool GetSixthFlag()
	{
		return this.sixthFlag;
	}
}
