/// <summary>
/// Pairs a display label with a value and an optional description.
/// </summary>
public struct KeyedValue
{
	public string Label;
	public object Value;
	public string Description;
}
