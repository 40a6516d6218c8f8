#region Using directives
using System;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A collection of VideoPlayerRelatedVideo.
    /// </summary>
    public class VideoPlayerRelatedVideoCollection : ClientObjectCollection
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VideoPlayerRelatedVideoCollection class.
        /// </summary>
        public VideoPlayerRelatedVideoCollection()
        {
        }
        /// <summary>
        /// Allows specifying the owner of the object.
        /// </summary>
        public VideoPlayerRelatedVideoCollection(WebVideoPlayer owner)
            : base(owner)
        {
        }
        #endregion //Constructors
        #region Methods

        #region Add
		/// <summary>
		/// Adds a VideoPlayerRelatedVideo object to the VideoPlayerRelatedVideoCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerRelatedVideo object.</param>
        public void Add(VideoPlayerRelatedVideo item)
        {
            // Typed wrapper so only VideoPlayerRelatedVideo items are added through this
            // overload.
            base.Add(item);
        }
		#endregion //Add
        #region IndexOf
        /// <summary>
		/// Returns the index of the specified VideoPlayerRelatedVideo object.
		/// </summary>
		/// <param name="item">A VideoPlayerRelatedVideo object.</param>
        /// <returns>The index location of the VideoPlayerRelatedVideo within the collection.</returns>
        public int IndexOf(VideoPlayerRelatedVideo item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf
        #region Insert
        /// <summary>
		/// Inserts a VideoPlayerRelatedVideo into the VideoPlayerRelatedVideoCollection at the specified index.
		/// </summary>
        /// <param name="index">The index where the VideoPlayerRelatedVideo will be inserted.</param>
        /// <param name="item">A VideoPlayerRelatedVideo.</param>
        public void Insert(int index, VideoPlayerRelatedVideo item)
        {
            base.Insert(index, item);
        }
		#endregion //Insert
		#region Contains
		/// <summary>
		/// Returns a boolean indicating if the VideoPlayerRelatedVideo is within the collection.
		/// </summary>
		/// <param name="item">A VideoPlayerRelatedVideo object.</param>
        /// <returns>A boolean indicating if the VideoPlayerRelatedVideo is within the collection.</returns>
        public bool Contains(VideoPlayerRelatedVideo item)
        {
            return base.Contains(item);
        }
		#endregion //Contains
		#region Remove
		/// <summary>
		/// Removes a specific VideoPlayerRelatedVideo object from the VideoPlayerRelatedVideoCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerRelatedVideo object.</param>
        public void Remove(VideoPlayerRelatedVideo item)
        {
            base.Remove(item);
        }
		#endregion //Remove
		#endregion //Methods
		#region Properties
		
		// Indexer
		
		#region this (VideoPlayerRelatedVideo)
		/// <summary>
		/// Returns the VideoPlayerRelatedVideo at the specified index.
		/// </summary>
		public VideoPlayerRelatedVideo this[int index]
		{
			get
			{
                // The cast throws if an item of another type was placed in the list through the
                // base class.
                return (VideoPlayerRelatedVideo)this.List[index];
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
		#endregion //this (VideoPlayerRelatedVideo)
		#endregion //Properties
    }
}
