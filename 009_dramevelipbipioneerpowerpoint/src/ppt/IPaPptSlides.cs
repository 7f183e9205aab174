using System.Collections;
using System.Collections.Generic;

namespace dramevel.ip.bi.pioneer.powerpoint.ppt
{
    /// <summary>
    /// The public interface IPaPpSlides
    /// </summary>
    public interface IPaPptSlides : System.Collections.IEnumerable
    {
        /// <summary>
        /// Index of the currently selected slide.
        /// </summary>
        int SelectedSlideIndex { get; } 
        /// <summary>
        /// A second selected-slide index, kept apart from SelectedSlideIndex; callers must choose
        /// which one they need.
        /// </summary>
        int SelectedSlideIndex2 { get; }

        /// <summary>
        /// Gets the Attribute Count.
        /// </summary>
        int Count { get; }


        /// <summary>
        /// Gets the IPaPptSlide at position iIndex.
        /// </summary>
        /// <value>The IPaPptSlide this[int].</value>
        IPaPptSlide this[int iIndex] { get; }

        /// <summary>
        /// Searches the slide with given slide id.
        /// </summary>
        /// <param name="iSlideID">SlideID of the slide to search.</param>
        /// <returns>The Slide.</returns>
        IPaPptSlide FindBySlideID(string iSlideID);

        /// <summary>
        /// Adds the slide with the given index to the slides collection
        /// </summary>
        /// <param name="iIndex">Index of the new slide. Must be between 1 and Count+1</param>
        /// <returns>The new Slide.</returns>
        IPaPptSlide Add(int iIndex);

        /// <summary>
        /// Adds the slide with the given index to the slides collection
        /// </summary>
        /// <param name="iIndex">Index of the new slide. Must be between 1 and Count+1</param>
        /// <returns>The new Slide.</returns>
        IPaPptSlide AddTitleOnly(int iIndex);

        /// <summary>
        /// Returns all <see cref="IPaPptSlideRange"/> objects defined by the given indices. Each element is a roup of one <see cref="IPaPptSlide"/>
        /// </summary>
        /// <param name="iIndex">The <see cref="IPaPptSlide"/> indices</param>
        /// <returns>The selected <see cref="IPaPptSlideRange"/> objects.</returns>
        IPaPptSlideRange Range(int[] iIndex);

        /// <summary>
        /// Returns all <see cref="IPaPptSlideRange"/> objects defined by the given indices. Each element is a roup of one <see cref="IPaPptSlide"/>
        /// </summary>
        /// <param name="iIndex">The <see cref="IPaPptSlide"/> indices</param>
        /// <returns>The selected <see cref="IPaPptSlideRange"/> objects.</returns>
        IPaPptSlideRange Range(List<int> iIndex);
    }
}
