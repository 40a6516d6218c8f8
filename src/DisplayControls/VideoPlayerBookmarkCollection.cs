#region Using directives
using System;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A collection of VideoPlayerBookmark.
    /// </summary>
    public class VideoPlayerBookmarkCollection : ClientObjectCollection
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VideoPlayerBookmarkCollection class.
        /// </summary>
        public VideoPlayerBookmarkCollection()
        {
        }
        /// <summary>
        /// Allows specifying the owner of the object.
        /// </summary>
        public VideoPlayerBookmarkCollection(WebVideoPlayer owner)
            : base(owner)
        {
        }
        #endregion //Constructors
        #region Methods

        #region Add
		/// <summary>
		/// Adds a VideoPlayerBookmark object to the VideoPlayerBookmarkCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerBookmark object.</param>
        public void Add(VideoPlayerBookmark item)
        {
            // Typed wrapper so only VideoPlayerBookmark items are added through this
            // overload.
            base.Add(item);
        }
		#endregion //Add
        #region IndexOf
        /// <summary>
		/// Returns the index of the specified VideoPlayerBookmark object.
		/// </summary>
		/// <param name="item">A VideoPlayerBookmark object.</param>
        /// <returns>The index location of the VideoPlayerBookmark within the collection.</returns>
        public int IndexOf(VideoPlayerBookmark item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf
        #region Insert
        /// <summary>
		/// Inserts a VideoPlayerBookmark into the VideoPlayerBookmarkCollection at the specified index.
		/// </summary>
        /// <param name="index">The index where the VideoPlayerBookmark will be inserted.</param>
        /// <param name="item">A VideoPlayerBookmark.</param>
        public void Insert(int index, VideoPlayerBookmark item)
        {
            base.Insert(index, item);
        }
		#endregion //Insert
		#region Contains
		/// <summary>
		/// Returns a boolean indicating if the VideoPlayerBookmark is within the collection.
		/// </summary>
		/// <param name="item">A VideoPlayerBookmark object.</param>
        /// <returns>A boolean indicating if the VideoPlayerBookmark is within the collection.</returns>
        public bool Contains(VideoPlayerBookmark item)
        {
            return base.Contains(item);
        }
		#endregion //Contains
		#region Remove
		/// <summary>
		/// Removes a specific VideoPlayerBookmark object from the VideoPlayerBookmarkCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerBookmark object.</param>
        public void Remove(VideoPlayerBookmark item)
        {
            base.Remove(item);
        }
		#endregion //Remove
		#endregion //Methods
		#region Properties
		
		// Indexer
		
		#region this (VideoPlayerBookmark)
		/// <summary>
		/// Returns the VideoPlayerBookmark at the specified index.
		/// </summary>
		public VideoPlayerBookmark this[int index]
		{
			get
			{
                // The cast throws if an item of another type was placed in the list through the
                // base class.
                return (VideoPlayerBookmark)this.List[index];
			}
			set
			{
				// Replacement is a remove then an insert at the same index, so the base
				// collection's add and remove handling both run. An index equal to Count throws at
				// the removal.
				base.RemoveAt(index);
				base.Insert(index, value);
			}
		}
		#endregion //this (VideoPlayerBookmark)
		#endregion //Properties
    }
}
