namespace Aud
{
	/// <summary>
	/// GDI's pen styles, as CreatePen takes them.
	/// </summary>
	public enum PenStyles
	{
		PS_SOLID = 0,
		PS_DASH = 1,
		PS_DOT = 2
	}
}
