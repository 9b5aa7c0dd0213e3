/*
 * Three vertical line alignments, numbered by declaration order: Top 0, Middle 1, Bottom 2.
 */
namespace FloraScreensaver {
	public enum LineVerticalAlign
	{
		Top,
		Middle,
		Bottom,
	}
}
