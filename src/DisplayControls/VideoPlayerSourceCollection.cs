#region Using directives
using System;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A collection of VideoPlayerSource.
    /// </summary>
    public class VideoPlayerSourceCollection : ClientObjectCollection
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VideoPlayerSourceCollection class.
        /// </summary>
        public VideoPlayerSourceCollection()
        {
        }
        /// <summary>
        /// Allows specifying the owner of the object.
        /// </summary>
        public VideoPlayerSourceCollection(WebVideoPlayer owner)
            : base(owner)
        {
        }
        #endregion //Constructors
        #region Methods

        #region Add
		/// <summary>
		/// Adds a VideoPlayerSource object to the VideoPlayerSourceCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerSource object.</param>
        public void Add(VideoPlayerSource item)
        {
            // Typed wrapper so only VideoPlayerSource items are added through this
            // overload.
            base.Add(item);
        }
		#endregion //Add
        #region IndexOf
        /// <summary>
		/// Returns the index of the specified VideoPlayerSource object.
		/// </summary>
		/// <param name="item">A VideoPlayerSource object.</param>
        /// <returns>The index location of the VideoPlayerSource within the collection.</returns>
        public int IndexOf(VideoPlayerSource item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf
        #region Insert
        /// <summary>
		/// Inserts a VideoPlayerSource into the VideoPlayerSourceCollection at the specified index.
		/// </summary>
        /// <param name="index">The index where the VideoPlayerSource will be inserted.</param>
        /// <param name="item">A VideoPlayerSource.</param>
        public void Insert(int index, VideoPlayerSource item)
        {
            base.Insert(index, item);
        }
		#endregion //Insert
		#region Contains
		/// <summary>
		/// Returns a boolean indicating if the VideoPlayerSource is within the collection.
		/// </summary>
		/// <param name="item">A VideoPlayerSource object.</param>
        /// <returns>A boolean indicating if the VideoPlayerSource is within the collection.</returns>
        public bool Contains(VideoPlayerSource item)
        {
            return base.Contains(item);
        }
		#endregion //Contains
		#region Remove
		/// <summary>
		/// Removes a specific VideoPlayerSource object from the VideoPlayerSourceCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerSource object.</param>
        public void Remove(VideoPlayerSource item)
        {
            base.Remove(item);
        }
		#endregion //Remove
		#endregion //Methods
		#region Properties
		
		// Indexer
		
		#region this (VideoPlayerSource)
		/// <summary>
		/// Returns the VideoPlayerSource at the specified index.
		/// </summary>
		public VideoPlayerSource this[int index]
		{
			get
			{
                // The cast throws if an item of another type was placed in the list through the
                // base class.
                return (VideoPlayerSource)this.List[index];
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
		#endregion //this (VideoPlayerSource)
		#endregion //Properties
    }
}
