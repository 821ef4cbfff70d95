/*
 * Supplies constant values for a disc-space display: two angles, a set of Visibility flags and
 * preformatted size strings. Every property returns a literal and nothing is computed, so every
 * read gives the same result.
 */
using System.Windows;

namespace ObneVik.ViewModel.Mocks
{
    class DiscInfoMock
    {
        /// <summary>
        /// The used and planned angles are fixed literals and are not derived from any size value.
        /// </summary>
        public double UsedSpaceAngle { get { return 70; } }
        public double PlannedSpaceAngle { get { return 140; } }
        public Visibility VisibilityPlannedSpaceFill { get { return Visibility.Visible; } }
        public Visibility VisibilityUsedSpaceFill { get { return Visibility.Visible; } }
        /// <summary>
        /// Only the exceeded-space fill and the no-disc fill are Hidden; every other flag, the
        /// exceeded-space legend included, is Visible.
        /// </summary>
        public Visibility VisibilityExceededFreeSpaceFill { get { return Visibility.Hidden; } }
        public Visibility VisibilityNoDiscFill { get { return Visibility.Hidden; } }
        public Visibility VisibilityEmptyDiscFill { get { return Visibility.Visible; } }
        public Visibility VisibilityFreeSpaceLegend { get { return Visibility.Visible; } }
        public Visibility VisibilityPlannedSpaceLegend { get { return Visibility.Visible; } }
        public Visibility VisibilityUsedSpaceLegend { get { return Visibility.Visible; } }
        public Visibility VisibilityExceededSpaceLegend { get { return Visibility.Visible; } }
        public Visibility VisibilityFinalized { get { return Visibility.Visible; } }
        /// <summary>
        /// The size strings carry their unit suffix in the text and are not tied to the angles.
        /// </summary>
        public string FreeSpaceStr { get { return "10mb"; } }
        public string UsedSpaceStr { get { return "1912312312kb"; } }
        public string PlannedSpaceStr { get { return "1gb"; } }
        public string ExceededSpaceStr { get { return "99b"; } }
    }
}
