using System;
using System.ComponentModel;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Base class of the option objects of the controls. Keeps its values in a StateBag, writes
    /// them as client options and saves them in the owning control's view state.
    /// </summary>
    [ParseChildren(true)]
    [PersistChildren(false)]
    public abstract class ClientObjectBase : IJQueryOption, IStateManager
    {
        #region Fields

        private StateBag _viewState;
        private bool _isTrackingViewState;

        /// <summary>
        /// The control that owns this object, where one is known.
        /// </summary>
        protected ClientControlMain _control;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates an object that does not track view state yet.
        /// </summary>
        protected ClientObjectBase()
            : this(false)
        {
        }

        /// <summary>
        /// Creates an object that tracks view state from the start when <paramref name="trackViewState"/> is true.
        /// </summary>
        protected ClientObjectBase(bool trackViewState)
        {
            if (trackViewState)
            {
                this.TrackViewState();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// The owning control. Not public, so that it stays out of reflection over public properties.
        /// </summary>
        internal ClientControlMain Control
        {
            get { return this._control; }
            set { this._control = value; }
        }

        /// <summary>
        /// The values of the object, created on first use and tracking when the object tracks.
        /// </summary>
        protected StateBag ViewState
        {
            get
            {
                if (this._viewState == null)
                {
                    this._viewState = new StateBag();
                    if (this._isTrackingViewState)
                    {
                        ((IStateManager)this._viewState).TrackViewState();
                    }
                }
                return this._viewState;
            }
        }

        /// <summary>
        /// True when at least one value has been set.
        /// </summary>
        protected bool HasViewState
        {
            get { return this._viewState != null && this._viewState.Count > 0; }
        }

        /// <summary>
        /// True when the object has nothing to write.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsEmpty
        {
            get { return !this.HasViewState; }
        }

        /// <summary>
        /// The text that ToString gives for an object that holds data.
        /// </summary>
        internal static string HasDataText
        {
            get
            {
                string str = SR.GetString("LD_HasData");
                return string.IsNullOrEmpty(str) ? "(Has Data)" : str;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the value stored under <paramref name="key"/>, or <paramref name="defaultValue"/> when none is stored.
        /// </summary>
        protected T GetValue<T>(string key, T defaultValue)
        {
            object value = this.ViewState[key];
            return value == null ? defaultValue : (T)value;
        }

        /// <summary>
        /// Stores <paramref name="value"/> under <paramref name="key"/>.
        /// </summary>
        protected void SetValue<T>(string key, T value)
        {
            this.ViewState[key] = value;
        }

        /// <summary>
        /// Returns the script text of the object's option.
        /// </summary>
        protected virtual string ToOption()
        {
            return string.Empty;
        }

        /// <summary>
        /// Marks every value as changed, so that all of them are saved, as for an object added
        /// to a collection after tracking began.
        /// </summary>
        internal virtual void SetDirty()
        {
            if (this._viewState != null)
            {
                this._viewState.SetDirty(true);
            }
        }

        #endregion

        #region IJQueryOption

        string IJQueryOption.ToOption()
        {
            return this.ToOption();
        }

        #endregion

        #region IStateManager

        /// <summary>
        /// Starts tracking changes of the values.
        /// </summary>
        protected virtual void TrackViewState()
        {
            this._isTrackingViewState = true;
            if (this._viewState != null)
            {
                ((IStateManager)this._viewState).TrackViewState();
            }
        }

        /// <summary>
        /// Returns the values changed since tracking began, or null when there are none.
        /// </summary>
        protected virtual object SaveViewState()
        {
            return this._viewState == null ? null : ((IStateManager)this._viewState).SaveViewState();
        }

        /// <summary>
        /// Restores the values saved by SaveViewState.
        /// </summary>
        protected virtual void LoadViewState(object savedState)
        {
            if (savedState != null)
            {
                ((IStateManager)this.ViewState).LoadViewState(savedState);
            }
        }

        bool IStateManager.IsTrackingViewState
        {
            get { return this._isTrackingViewState; }
        }

        void IStateManager.TrackViewState()
        {
            this.TrackViewState();
        }

        object IStateManager.SaveViewState()
        {
            return this.SaveViewState();
        }

        void IStateManager.LoadViewState(object state)
        {
            this.LoadViewState(state);
        }

        #endregion
    }
}
