/*
 * Three horizontal caption alignments, numbered by declaration order: Left 0, Center 1, Right 2.
 */
namespace FloraScreensaver {
	public enum CaptionOrizontalAlign
	{
		Left,
		Center,
		Right,
	}
}
