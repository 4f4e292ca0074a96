namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// This interface defines useful methods for tracking changes to bo properties.
    /// I'm not entirely sure this interface is all that valuable. I think we
    /// need to see more implementations before making a decision on this.
    /// The idea here is that business objects could be queried for their value
    /// objectists, so you could find all the value objects that have been changed.
    /// </summary>
    public interface ITracksChanges
    {
        /// <summary>
        /// Gets or sets a value indicating whether or not to keep track of
        /// changes to properties that occur after this property has been set.
        /// </summary>
        bool TrackChanges
        {
            // While this is off, WrappedArray takes no snapshot and forwards no change notices to
            // its parent.
            get;
            set;
        }
    
        /// <summary>
        /// Is true if changes have been made to this object.
        /// </summary>
        bool IsModified
        {
            // For a WrappedArray this compares against its snapshot or asks its children, so
            // reading it can create wrappers lazily.
            get;
        }

        /// <summary>
        /// The object that owns this one, if one is being used.
        /// </summary>
        ITracksChanges Parent
        {
            // This is null for a root object, and callers check for null before forwarding notices
            // upward.
            get;
        }

        /// <summary>
        /// The property name on the parent.
        /// </summary>
        string ParentPropertyName
        {
            // This is the name the parent is told in ChildPropertyIsChanging and
            // ChildPropertyChanged. It names the parent's property that holds this object, not the
            // child's changed property.
            get;
        }

        /// <summary>
        /// Clears all the change tracking information.
        /// </summary>
        void ClearChangeList();
        
        /// <summary>
        /// Copies the change list from the source object.
        /// This is sort of a deep copy targeted just at
        /// the change tracking information.
        /// </summary>
        /// <param name="source">The change tracking object to copy from.</param>
        void CopyChangeListFrom(ITracksChanges source);

        /// <summary>
        /// Can be used to check if a property has changed.
        /// </summary>
        /// <param name="propertyName">The property to check.</param>
        /// <returns>True if the property has changed.</returns>
        bool HasPropertyChanged(string propertyName);
        
        /// <summary>
        /// Used to notify a parent that a child is changing.  The parent gets told that a
        /// property is changing so it can make a copy of the current property value.
        /// 
        /// This method will get invoked on the parent when we are about to change a 
        /// child's property.
        /// 
        /// For example: when you call X on Trackable A (PropertyB), which does a 
        /// property change on interior Trackable B value object (propertyA), this 
        /// method is invoked on Trackable A.
        /// </summary>
        /// <param name="propertyName">The property that is changing.</param>
        /// <param name="child">A reference to the child that is notifying us.</param>
        void ChildPropertyIsChanging(string propertyName, ITracksChanges child);
        
        /// <summary>
        /// The child notifies us that a property change has occurred.
        /// This notification will get passed up the tree until it gets to the root.
        /// For example, think about when you change the personR On the Address
        /// The Address notifies the Employee (the Parent).
        /// 
        /// This method will get invoked on the parent when we changed a 
        /// child's property.
        ///
        /// For example: when you callX on Trackable A (PropertyB), which does a 
        /// property change on interior Trackable B value object (propertyA), this 
        /// method is invoked on Trackable A.
        /// </summary>
        /// <param name="propertyName">The property that just changed.</param>
        /// <param name="child">A reference to the child that is notifying us.</param>
        void ChildPropertyChanged(string propertyName, ITracksChanges child);

        /// <summary>
        /// Used for delegation (what we normally handle through a reflected property). Updates the value of our parent.
        /// </summary>
        /// <param name="parent">The object that owns this one.</param>
        /// <param name="parentPropertyName">The property name on the parent.</param>
        void SetParentInfo(ITracksChanges parent, string parentPropertyName);

        /// <summary>
        /// If a property is marked for detection via the IsModified property, the parent's IsModified flag will be set to true
        /// </summary>
        void MarkAsDirty();

        /// <summary>
        /// Does whatever is necessary to start the change tracking process.  The change tracker can then
        /// be asked for the history, current change status.
        /// </summary>
        /// <param name="propertyName">The property that is about to change.</param>
        /// <param name="currentValue">The old value of the property.</param>
        /// <param name="value">The new value of the property.</param>
        void PrePropertySet(string propertyName, object currentValue, object value);
        
        /// <summary>
        /// Should be called after a property is changed.  This would return the change tracker and
        /// the type of change back to the client.  The client would then be in a position to 
        /// rollback if it wants.
        /// </summary>
        /// <param name="propertyName">The name of the property that just got changed.</param>
        /// <param name="changedValue">The value of the old property.</param>
        void PostPropertySet(string propertyName, object changedValue);
        
        /// <summary>
        /// Called when a property is about to change so the change helper can validate the
        /// new value and if it thinks it should change handle the notification of the client.
        /// If this method doesn't throw an exception in the case of an invalid new value, the
        /// new value must be acceptable.
        /// </summary>
        /// <param name="propertyName">Name of the property being checked.</param>
        /// <param name="value">New value which should matches the type of the property.  This value should not be null.</param>
        void ValidateForPropertySet(string propertyName, object value);
    }
}
