using System;
using System.Collections.Generic;
using dramevel.ip.bi.pioneer.core.logging;
using dramevel.ip.bi.pioneer.powerpoint.main;
using dramevel.ip.bi.pioneer.powerpoint.ppt;
using dramevel.ip.bi.pioneer.core.utils;

namespace dramevel.ip.bi.pioneer.powerpoint.utils
{
    /// <summary>
    /// This Helper class holds some helper methods used in the Powerpoint add-in
    /// </summary>
    public static class PaHelper
    {
        #region *** Slide custom utilities ***
        /// <summary>
        /// Method to check for Pioneer created Slide based on slideID
        /// </summary>
        /// <param name="iKeyPpt">pioneer shape key</param>
        /// <returns>True if slide id is existing, otherwise False</returns>
        public static bool SlideExists(string iKeyPpt)
        {
            try
            {
                // Keys have the form "slideId_shapeId", and only the part before the first
                // underscore is used. A null key throws, which the catch turns into false.
                string slideId = iKeyPpt.Split('_')[0];
                // The result is ignored. A slide counts as existing only when this lookup does not
                // throw.
                PaSession.Instance.PptApplication.ActivePresentation.Slides.FindBySlideID(slideId);
                return true;
            }
            catch (Exception ioe)
            {
                // Any failure, including no active presentation, reads as "not found".
                return false;
            }
        }

        /// <summary>
        /// Method to check for Pioneer created shapes based on shapeID
        /// </summary>
        /// <param name="iKeyPpt">pioneer shape key</param>
        /// <returns>True if shape id is existing, otherwise False</returns>
        public static bool ShapeExists(string iKeyPpt)
        {
            try
            {
                return PaSession.Instance.PptApplication.ActivePresentation.GetShape(iKeyPpt) != null;
            }
            catch (Exception ioe)
            {
                return false;
            }
        }

        /// <summary>
        /// Creates a new Slide at the specified index position and makes sure any missing slides are also created and tracked.
        /// </summary>
        /// <param name="iSlideIndex">the slide index</param>
        /// <param name="cRecreatedSlides">list of all created slides</param>
        /// <returns>the id of the slide</returns>
        public static string CreateSlide(int iSlideIndex, ref List<int> cRecreatedSlides)
        {
            IPaPptSlide newSlide = null;
            IPaPptSlides slides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            // Slides are appended until the count reaches iSlideIndex, so the final insert at
            // iSlideIndex has no gaps before it. For example, with 2 slides and index 5, slides
            // are added until there are 5, and then one more is inserted at 5.
            while (iSlideIndex > slides.Count)
            {
                newSlide = slides.Add(slides.Count);
                // Every slide created here is recorded, including the filler slides, so callers
                // can track all of them.
                cRecreatedSlides.Add(newSlide.SlideIndex);
            }
            newSlide = slides.Add(iSlideIndex);
            cRecreatedSlides.Add(newSlide.SlideIndex);
            return newSlide.SlideID;
        }

        /// <summary>
        /// Method to give back PaPpShape object
        /// </summary>
        /// <param name="iKey">The key to find the shape, made of the slide id and the shape id</param>
        /// <returns>PaPpShape</returns>
        public static IPaPptShape GetShape(string iKey)
        {
            IPaPptSlides slides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            try
            {
                string[] ids = iKey.Split('_');
                // Both key parts are required. A key with no underscore makes ids[1] throw, and
                // the method returns null.
                IPaPptShape shape = slides.FindBySlideID(ids[0]).Shapes[ids[1]];
                return shape;
            }
            catch (Exception ioe)
            {
                return null;
            }

        }
        #endregion

        /// <summary>
        /// Method to get the number of Pioneer created shapes based on PpSlide and the ShapeName
        /// </summary>
        /// <param name="iSlideId">The slide in which we'll count the shape.</param>
        /// <param name="iShapeName">Name of the shape.</param>
        /// <returns>int: number of PaPpShapes that has the same name as the sShapeName on the specified slide.</returns>
        public static int GetShapesCount(string iSlideId, string iShapeName)
        {
            int count = 0;
            IPaPptSlide slide = null;
            IPaPptSlides slides = PaSession.Instance.PptApplication.ActivePresentation.Slides;
            try
            {
                slide = slides.FindBySlideID(iSlideId);
                // Shapes are indexed from zero here. A lookup failure gives -1, which is not a
                // count, so callers must check for it.
                for (int i = 0; i < slide.Shapes.Count; i++)
                {
                    // Names are compared without regard to case, using the current culture.
                    if (slide.Shapes[i].ShapeName.Equals(iShapeName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        count++;
                    }
                }
                return count;
            }
            catch (Exception ioe)
            {
                return -1;
            }
        }
        /// <summary>
        /// Method to increment a shapeName with 1
        /// </summary>
        /// <param name="iShapeName">Name of the shapem which increment should be incremented</param>
        /// <returns></returns>
        public static string IncrementShapeName(string iShapeName)
        {
            if (String.IsNullOrEmpty(iShapeName))
            {
                return null;
            }
            try
            {
                // Only a trailing number after the last space is incremented, so "Table 3" gives
                // "Table 4". A name without a numeric last word makes the parse throw, and the
                // method returns null.
                string[] separate =  iShapeName.Split(new char[] {' '});
                int last = int.Parse(separate[separate.Length - 1]);
                // Cutting by the length of the old digits keeps the prefix and its trailing space
                // exactly as they were.
                string newName = iShapeName.Remove(iShapeName.Length - separate[separate.Length - 1].Length);
                last = last + 1;
                return newName + last.ToString();
            }
            catch (Exception e)
            {
                return null;
            }
        }

        /// <summary>
        /// Method to check if 2 dim lists are equal - Positions of the elements being important
        /// </summary>
        /// <typeparam name="T">Genaric type to fit all types</typeparam>
        /// <param name="iSrcLst">source list</param>
        /// <param name="iDstLst">destination list</param>
        /// <param name="iComparer">comparer</param>
        /// <returns>True if both lists are equal, otherwise False</returns>
        public static bool IsEqual<T>(IList<T> iSrcLst, IList<T> iDstLst, IComparer<T> iComparer)
            where T : IComparable<T>
        {
            int i = 0;
            // Lists of different length are never equal. Elements are compared by position, using
            // iComparer rather than CompareTo on T.
            if (iSrcLst.Count != iDstLst.Count)
            {
                return false;
            }

            // The loop stops at the first mismatch, so reaching the end means every pair compared
            // equal. Two empty lists are equal.
            while (i < iSrcLst.Count && iComparer.Compare(iSrcLst[i], iDstLst[i]) == 0)
            {
                i++;
            }
            if (i != iSrcLst.Count)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the slide that is active
        /// </summary>
        /// <returns>IPaPptSlide</returns>
        public static IPaPptSlide GetActiveSlide()
        {
            int activeSlideIndex = PaSession.Instance.PptApplication.ActivePresentation.Slides.SelectedSlideIndex;
            // The selected index is used directly to index Slides, so it must use the same base as
            // that indexer.
            return PaSession.Instance.PptApplication.ActivePresentation.Slides[activeSlideIndex];
        }

        /// <summary>
        /// Remove letters from percentage string
        /// </summary>
        /// <param name="iText"></param>
        /// <returns>String</returns>
        internal static string RemoveLetters(string iText)
        {
            string chars = "+-0123456789.,";
            string ret = iText;
            // The loop walks backwards so that removing a character does not shift the ones still
            // to be checked. For example, "12,5 %" becomes "12,5". Signs, digits, points and
            // commas are kept.
            for (int i = ret.Length - 1; i > -1; i--)
            {
                if (chars.IndexOf(ret[i].ToString()) == -1)
                {
                    ret = ret.Remove(i, 1);
                }
            }
            return ret;
        }
    }
}
