using System;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// Base class of the typed collections of option objects. Writes its items as a script array
    /// and keeps them in the owning control's view state.
    /// </summary>
    public abstract class ClientObjectCollection : CollectionBase, IJQueryOption, IStateManager
    {
        #region Fields

        /// <summary>
        /// The control that owns this collection, where one is known.
        /// </summary>
        protected ClientControlMain _control;

        private bool _isTrackingViewState;

        /// <summary>
        /// Set when items are added, removed or replaced after tracking began; the whole list is
        /// then saved with each item's type, since the page markup no longer rebuilds it.
        /// </summary>
        private bool _isDirty;

        #endregion

        #region Constructors

        /// <summary>
        /// Creates a collection without an owner.
        /// </summary>
        protected ClientObjectCollection()
        {
        }

        /// <summary>
        /// Creates a collection owned by <paramref name="owner"/>.
        /// </summary>
        protected ClientObjectCollection(ClientControlMain owner)
        {
            this._control = owner;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Appends an item.
        /// </summary>
        protected int Add(ClientObjectBase item)
        {
            return this.List.Add(item);
        }

        /// <summary>
        /// Returns the index of an item, or -1.
        /// </summary>
        protected int IndexOf(ClientObjectBase item)
        {
            return this.List.IndexOf(item);
        }

        /// <summary>
        /// Inserts an item at <paramref name="index"/>.
        /// </summary>
        protected void Insert(int index, ClientObjectBase item)
        {
            this.List.Insert(index, item);
        }

        /// <summary>
        /// Returns true when the item is in the collection.
        /// </summary>
        protected bool Contains(ClientObjectBase item)
        {
            return this.List.Contains(item);
        }

        /// <summary>
        /// Removes an item.
        /// </summary>
        protected void Remove(ClientObjectBase item)
        {
            this.List.Remove(item);
        }

        /// <summary>
        /// True when no item has an option to write.
        /// </summary>
        public bool IsEmpty
        {
            get { return this.GetItemOptions().Count == 0; }
        }

        /// <summary>
        /// The options of the items, leaving out those that are empty.
        /// </summary>
        private List<string> GetItemOptions()
        {
            List<string> options = new List<string>();
            foreach (IJQueryOption item in this.List)
            {
                string option = item.ToOption();
                if (!string.IsNullOrEmpty(option))
                {
                    options.Add(option);
                }
            }
            return options;
        }

        /// <summary>
        /// Writes the items' options as a script array, e.g. ['pdf','doc'].
        /// </summary>
        protected virtual string ToOption()
        {
            return "[" + string.Join(",", this.GetItemOptions()) + "]";
        }

        /// <summary>
        /// Marks the list as changed, so that SaveViewState saves all of it, items whole.
        /// </summary>
        internal void SetDirty()
        {
            this._isDirty = true;
        }

        #endregion

        #region CollectionBase overrides

        protected override void OnInsertComplete(int index, object value)
        {
            if (this._isTrackingViewState)
            {
                ((IStateManager)value).TrackViewState();
                this._isDirty = true;
            }
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            this._isDirty |= this._isTrackingViewState;
        }

        protected override void OnSetComplete(int index, object oldValue, object newValue)
        {
            this.OnInsertComplete(index, newValue);
        }

        protected override void OnClearComplete()
        {
            this._isDirty |= this._isTrackingViewState;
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
        /// Starts tracking changes of the collection and of its items.
        /// </summary>
        protected virtual void TrackViewState()
        {
            this._isTrackingViewState = true;
            foreach (IStateManager item in this.List)
            {
                item.TrackViewState();
            }
        }

        /// <summary>
        /// Saves the item states by index, or, once the list itself has changed, every item whole
        /// with its type name. Returns null when there is nothing to save.
        /// </summary>
        protected virtual object SaveViewState()
        {
            string[] types = null;
            object[] states = new object[this.Count];
            bool hasState = false;
            if (this._isDirty)
            {
                types = new string[this.Count];
            }
            for (int i = 0; i < this.Count; i++)
            {
                ClientObjectBase item = (ClientObjectBase)this.List[i];
                if (this._isDirty)
                {
                    item.SetDirty();
                    types[i] = item.GetType().AssemblyQualifiedName;
                }
                states[i] = ((IStateManager)item).SaveViewState();
                hasState |= states[i] != null;
            }
            if (!this._isDirty && !hasState)
            {
                return null;
            }
            return new object[] { types, states };
        }

        /// <summary>
        /// Restores what SaveViewState saved: either the state of the existing items, or the
        /// whole list, made anew from the saved type names.
        /// </summary>
        protected virtual void LoadViewState(object savedState)
        {
            if (savedState == null)
            {
                return;
            }
            object[] saved = (object[])savedState;
            string[] types = (string[])saved[0];
            object[] states = (object[])saved[1];
            if (types != null)
            {
                this.Clear();
                foreach (string typeName in types)
                {
                    this.List.Add(Activator.CreateInstance(Type.GetType(typeName, true)));
                }
                this._isDirty = true;
            }
            for (int i = 0; i < states.Length && i < this.Count; i++)
            {
                if (states[i] != null)
                {
                    ((IStateManager)this.List[i]).LoadViewState(states[i]);
                }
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
