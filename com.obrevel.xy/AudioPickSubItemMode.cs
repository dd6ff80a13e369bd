/// <summary>
/// Eight constants numbered 0 to 7; Disabled, being 0, is default.
/// </summary>
public enum AudioPickSubItemMode {
	Disabled,
	Random,
	RandomNotSameTwice,
	Sequence,
	SequenceWithRandomStart,
	AllSimultaneously,
	TwoSimultaneously,
	StartLoopSequenceWithFirst,
}
