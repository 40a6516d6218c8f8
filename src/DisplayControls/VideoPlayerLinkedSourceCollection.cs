#region Using directives
using System;
using Infragistics.Web.UI.Framework;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A collection of VideoPlayerLinkedSource.
    /// </summary>
    public class VideoPlayerLinkedSourceCollection : ClientObjectCollection
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VideoPlayerLinkedSourceCollection class.
        /// </summary>
        public VideoPlayerLinkedSourceCollection()
        {
        }
        /// <summary>
        /// Allows specifying the owner of the object.
        /// </summary>
        public VideoPlayerLinkedSourceCollection(WebVideoPlayer owner)
            : base(owner)
        {
        }
        #endregion //Constructors
        #region Methods

        #region Add
		/// <summary>
		/// Adds a VideoPlayerLinkedSource object to the VideoPlayerLinkedSourceCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerLinkedSource object.</param>
        public void Add(VideoPlayerLinkedSource item)
        {
            // Typed wrapper so only VideoPlayerLinkedSource items are added through this
            // overload.
            base.Add(item);
        }
		#endregion //Add
        #region IndexOf
        /// <summary>
		/// Returns the index of the specified VideoPlayerLinkedSource object.
		/// </summary>
		/// <param name="item">A VideoPlayerLinkedSource object.</param>
        /// <returns>The index location of the VideoPlayerLinkedSource within the collection.</returns>
        public int IndexOf(VideoPlayerLinkedSource item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf
        #region Insert
        /// <summary>
		/// Inserts a VideoPlayerLinkedSource into the VideoPlayerLinkedSourceCollection at the specified index.
		/// </summary>
        /// <param name="index">The index where the VideoPlayerLinkedSource will be inserted.</param>
        /// <param name="item">A VideoPlayerLinkedSource.</param>
        public void Insert(int index, VideoPlayerLinkedSource item)
        {
            base.Insert(index, item);
        }
		#endregion //Insert
		#region Contains
		/// <summary>
		/// Returns a boolean indicating if the VideoPlayerLinkedSource is within the collection.
		/// </summary>
		/// <param name="item">A VideoPlayerLinkedSource object.</param>
        /// <returns>A boolean indicating if the VideoPlayerLinkedSource is within the collection.</returns>
        public bool Contains(VideoPlayerLinkedSource item)
        {
            return base.Contains(item);
        }
		#endregion //Contains
		#region Remove
		/// <summary>
		/// Removes a specific VideoPlayerLinkedSource object from the VideoPlayerLinkedSourceCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerLinkedSource object.</param>
        public void Remove(VideoPlayerLinkedSource item)
        {
            base.Remove(item);
        }
		#endregion //Remove
		#endregion //Methods
		#region Properties
		
		// Indexer
		
		#region this (VideoPlayerLinkedSource)
		/// <summary>
		/// Returns the VideoPlayerLinkedSource at the specified index.
		/// </summary>
		public VideoPlayerLinkedSource this[int index]
		{
			get
			{
                // The cast throws if an item of another type was placed in the list through the
                // base class.
                return (VideoPlayerLinkedSource)this.List[index];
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
		#endregion //this (VideoPlayerLinkedSource)
		#endregion //Properties
    }
}
