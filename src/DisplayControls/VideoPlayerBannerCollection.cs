#region Using directives
using System;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A collection of VideoPlayerBanner.
    /// </summary>
    public class VideoPlayerBannerCollection : ClientObjectCollection
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VideoPlayerBannerCollection class.
        /// </summary>
        public VideoPlayerBannerCollection()
        {
        }
        /// <summary>
        /// Allows specifying the owner of the object.
        /// </summary>
        public VideoPlayerBannerCollection(WebVideoPlayer owner)
            : base(owner)
        {
        }
        #endregion //Constructors
        #region Methods

        #region Add
		/// <summary>
		/// Adds a VideoPlayerBanner object to the VideoPlayerBannerCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerBanner object.</param>
        public void Add(VideoPlayerBanner item)
        {
            // Typed wrapper so only VideoPlayerBanner items are added through this
            // overload.
            base.Add(item);
        }
		#endregion //Add
        #region IndexOf
        /// <summary>
		/// Returns the index of the specified VideoPlayerBanner object.
		/// </summary>
		/// <param name="item">A VideoPlayerBanner object.</param>
        /// <returns>The index location of the VideoPlayerBanner within the collection.</returns>
        public int IndexOf(VideoPlayerBanner item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf
        #region Insert
        /// <summary>
		/// Inserts a VideoPlayerBanner into the VideoPlayerBannerCollection at the specified index.
		/// </summary>
        /// <param name="index">The index where the VideoPlayerBanner will be inserted.</param>
        /// <param name="item">A VideoPlayerBanner.</param>
        public void Insert(int index, VideoPlayerBanner item)
        {
            base.Insert(index, item);
        }
		#endregion //Insert
		#region Contains
		/// <summary>
		/// Returns a boolean indicating if the VideoPlayerBanner is within the collection.
		/// </summary>
		/// <param name="item">A VideoPlayerBanner object.</param>
        /// <returns>A boolean indicating if the VideoPlayerBanner is within the collection.</returns>
        public bool Contains(VideoPlayerBanner item)
        {
            return base.Contains(item);
        }
		#endregion //Contains
		#region Remove
		/// <summary>
		/// Removes a specific VideoPlayerBanner object from the VideoPlayerBannerCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerBanner object.</param>
        public void Remove(VideoPlayerBanner item)
        {
            base.Remove(item);
        }
		#endregion //Remove
		#endregion //Methods
		#region Properties
		
		// Indexer
		
		#region this (VideoPlayerBanner)
		/// <summary>
		/// Returns the VideoPlayerBanner at the specified index.
		/// </summary>
		public VideoPlayerBanner this[int index]
		{
			get
			{
                // The cast throws if an item of another type was placed in the list through the
                // base class.
                return (VideoPlayerBanner)this.List[index];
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
		#endregion //this (VideoPlayerBanner)
		#endregion //Properties
    }
}
