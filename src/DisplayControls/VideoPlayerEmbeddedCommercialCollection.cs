#region Using directives
using System;
using System.Web.UI;
using System.Drawing.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.EditorControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.DisplayControls;
#endregion

namespace Infragistics.Web.UI.DisplayControls
{
    /// <summary>
    /// A collection of VideoPlayerEmbeddedCommercial.
    /// </summary>
    public class VideoPlayerEmbeddedCommercialCollection : ClientObjectCollection
    {
        #region Constructors
        /// <summary>
        /// Initializes a new instance of the VideoPlayerEmbeddedCommercialCollection class.
        /// </summary>
        public VideoPlayerEmbeddedCommercialCollection()
        {
        }
        /// <summary>
        /// Allows specifying the owner of the object.
        /// </summary>
        public VideoPlayerEmbeddedCommercialCollection(WebVideoPlayer owner)
            : base(owner)
        {
        }
        #endregion //Constructors
        #region Methods

        #region Add
		/// <summary>
		/// Adds a VideoPlayerEmbeddedCommercial object to the VideoPlayerEmbeddedCommercialCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerEmbeddedCommercial object.</param>
        public void Add(VideoPlayerEmbeddedCommercial item)
        {
            // Typed wrapper so only VideoPlayerEmbeddedCommercial items are added through this
            // overload.
            base.Add(item);
        }
		#endregion //Add
        #region IndexOf
        /// <summary>
		/// Returns the index of the specified VideoPlayerEmbeddedCommercial object.
		/// </summary>
		/// <param name="item">A VideoPlayerEmbeddedCommercial object.</param>
        /// <returns>The index location of the VideoPlayerEmbeddedCommercial within the collection.</returns>
        public int IndexOf(VideoPlayerEmbeddedCommercial item)
		{
			return base.IndexOf(item);
		}
		#endregion //IndexOf
        #region Insert
        /// <summary>
		/// Inserts a VideoPlayerEmbeddedCommercial into the VideoPlayerEmbeddedCommercialCollection at the specified index.
		/// </summary>
        /// <param name="index">The index where the VideoPlayerEmbeddedCommercial will be inserted.</param>
        /// <param name="item">A VideoPlayerEmbeddedCommercial.</param>
        public void Insert(int index, VideoPlayerEmbeddedCommercial item)
        {
            base.Insert(index, item);
        }
		#endregion //Insert
		#region Contains
		/// <summary>
		/// Returns a boolean indicating if the VideoPlayerEmbeddedCommercial is within the collection.
		/// </summary>
		/// <param name="item">A VideoPlayerEmbeddedCommercial object.</param>
        /// <returns>A boolean indicating if the VideoPlayerEmbeddedCommercial is within the collection.</returns>
        public bool Contains(VideoPlayerEmbeddedCommercial item)
        {
            return base.Contains(item);
        }
		#endregion //Contains
		#region Remove
		/// <summary>
		/// Removes a specific VideoPlayerEmbeddedCommercial object from the VideoPlayerEmbeddedCommercialCollection.
		/// </summary>
        /// <param name="item">A VideoPlayerEmbeddedCommercial object.</param>
        public void Remove(VideoPlayerEmbeddedCommercial item)
        {
            base.Remove(item);
        }
		#endregion //Remove
		#endregion //Methods
		#region Properties
		
		// Indexer
		
		#region this (VideoPlayerEmbeddedCommercial)
		/// <summary>
		/// Returns the VideoPlayerEmbeddedCommercial at the specified index.
		/// </summary>
		public VideoPlayerEmbeddedCommercial this[int index]
		{
			get
			{
                // The cast throws if an item of another type was placed in the list through the
                // base class.
                return (VideoPlayerEmbeddedCommercial)this.List[index];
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
		#endregion //this (VideoPlayerEmbeddedCommercial)
		#endregion //Properties
    }
}
