/*
 * Validates property sets against attribute-declared validation methods, records the original
 * value of each changed property, reports changes up a chain of parent objects and batches
 * PropertyChanged notifications, as a base for business objects. A subclass setter is expected to
 * call PrePropertySet, which may throw, before storing the value, and PostPropertySet after it.
 * PostPropertySet marks the object dirty, notifies the parent, raises or queues the change and
 * re-posts every property declared as dependent on the one just set. Per-type reflection results
 * are held in static maps that CollectPropertyValidationsFor fills on first validation of a type:
 * validation info in PropertyBindings and DependsOn edges in DependentProperties. Queued
 * notifications live in m_changesQueue under the depth counter m_queuing and are released by
 * FlushAndResetChangeEventQueue, either as one batch event or as one PropertyChanged per name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

using System.Reflection;

// Framework
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

// FW BusinessLogic
using Sage.DALRONO.RALNONO.Framework.BusinessLogic.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.BusinessLogic
{
    /// <summary>
    /// Subclasses must supply Clone, and override DHO, MarkAsDirty, CanSetProperty and Merge where
    /// they need that behaviour; the base versions return null, do nothing, do nothing and throw
    /// respectively.
    /// </summary>
    public abstract class ValidatingComponent : IValidateable, INotifyPropertyChanged, ICloneable, ITracksChanges, IMergeable
    {
        public const int DEFAULT_PRIORITY_ORDER = 999999999;

        #region Member Variables

        #region Non-Serializable Members

        /// <summary>
        /// Subscriber lists are kept as SafeDelegate fields marked NonSerialized, so handlers are
        /// left out when the object is serialized; the event accessors below add and remove through
        /// them.
        /// </summary>
        [NonSerialized()]
        private SafeDelegate m_batchPropertyChangeEventHandler;
        [NonSerialized()]
        private SafeDelegate m_queueBeginEventHandler;
        [NonSerialized()]
        private SafeDelegate m_queueEndEventHandler;
        [NonSerialized()]
        private SafeDelegate m_propertyChangedEventHandler;
        // Validation event delegates
        [NonSerialized()]
        private SafeDelegate m_validatingEventHandler;
        [NonSerialized()]
        private SafeDelegate m_validatingPropertyEventHandler;
        [NonSerialized()]
        private SafeDelegate m_validationProblemEventHandler;

        #endregion

        #region Serializable Members

        /// <summary>
        /// Nesting depth of open change-event queues; any value above zero makes
        /// QueuingChangeRequest true. FlushAndResetChangeEventQueue sets it straight back to zero.
        /// </summary>
        private int m_queuing = 0;
        /// <summary>
        /// Name of the property whose set opened the current queue; empty when the queue was opened
        /// without a name or none is open. While it is non-empty, the parameterless
        /// Begin/EndChangeEventQueue calls do nothing.
        /// </summary>
        private string m_queuingProperty = string.Empty;
        /// <summary>
        /// Read only by OnPropertyChanged; validation, change tracking and parent calls still run
        /// while it is set.
        /// </summary>
        private bool m_blockChangeEvents = false;
        /// <summary>
        /// When false, every set is validated in ValidateForPropertySet and Validate(list) skips
        /// its attribute pass; when true it is the other way round.
        /// </summary>
        private bool m_skipPropertyLevelValidation = false;

        // Change tracking members
        protected ITracksChanges m_parent = null;
        /// <summary>
        /// Name under which the parent holds this object; it is the property name this object
        /// reports to the parent in PostPropertySet, ChildPropertyChanged and
        /// ChildPropertyIsChanging.
        /// </summary>
        protected string m_parentPropertyName = null;
        /// <summary>
        /// Consulted only while there is no parent; a child always follows its parent's
        /// TrackChanges.
        /// </summary>
        protected bool m_trackChanges = false;
        /// <summary>
        /// Maps property name to its value before the first change, or to the child object for
        /// child properties. It stays null until something changes, and
        /// RemovePropertyFromChangeList sets it back to null when the last entry goes, so null and
        /// empty both mean unmodified.
        /// </summary>
        protected Dictionary<string, object> m_changeList = null;
        /// <summary>
        /// Names waiting to be announced when the queue flushes. An empty-string entry stands for a
        /// notice about all properties and suppresses later names, see CheckQueueAfterPost.
        /// </summary>
        private List<string> m_changesQueue = new List<string>();        // Assume Queuing then Allocate

        /// <summary>
        /// Starts as true, so unless a caller sets BlockQueuing to false, PrePropertySet opens no
        /// queue and OnPropertyChanged raises every change at once.
        /// </summary>
        private bool m_blockQueuing = true;

        #endregion

        // Classwide attributes - Use Lazy loading!
        private static Logger S_Log = null;
        /// <summary>
        /// Per runtime type: source property name mapped to the dependent property names that must
        /// be re-posted when it changes, each with the dependent's getter. It is created lazily and
        /// filled by CollectPropertyValidationsFor.
        /// </summary>
        private static Dictionary<Type, Dictionary<string, Dictionary<string, MethodInfo>>> S_DependentProperties = null;
        /// <summary>
        /// Per runtime type: the sorted PropertyValidationInfo array, or null when the type has no
        /// resolvable validation attributes.
        /// </summary>
        private static Hashtable S_PropertyBindings = null;

        #endregion

        #region PublicMethods

        /// <summary>
        /// CreateValidationClone casts the result to ValidatingComponent, so an override must
        /// return an instance of a derived type.
        /// </summary>
        public abstract object Clone();

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the parent null, so the object is a root: TrackChanges reads its own flag and may
        /// be set.
        /// </summary>
        protected ValidatingComponent()
        {
            // NOTE: Use this version for creating constructors in child objects to initialize all values to defaults
        }

        /// <summary>
        /// Creates a child whose changes are reported to parent under parentPropertyName, and whose
        /// TrackChanges follows the parent's.
        /// </summary>
        protected ValidatingComponent(ITracksChanges parent, string parentPropertyName)
        {
            m_parent = parent;
            m_parentPropertyName = parentPropertyName;
        }

        #endregion

        #region Properties

        // Logger for this class
        protected virtual Logger Log
        {
            // Base version returns the one logger shared by all subclasses; an override can supply
            // a type-specific logger.
            [DebuggerStepThrough()]
            get { return ClassLogger; }
        }

        public ITracksChanges Parent
        {
            [DebuggerStepThrough()]
            get { return m_parent; }
        }

        public string ParentPropertyName
        {
            [DebuggerStepThrough()]
            get { return m_parentPropertyName; }
        }

        /// <summary>
        /// While true, OnPropertyChanged returns at once, so changes are neither raised nor queued.
        /// </summary>
        protected internal bool BlockChangeEvents
        {
            [DebuggerStepThrough()]
            get { return m_blockChangeEvents; }
            [DebuggerStepThrough()]
            set { m_blockChangeEvents = value; }
        }

        /// <summary>
        /// Reading this property creates an empty list. HasPropertyChanged and IsModified read the
        /// field instead, so a check never makes the object look as though it has a list.
        /// </summary>
        protected Dictionary<string, object> ChangeList
        {
            get
            {
                if (m_changeList == null) { m_changeList = new Dictionary<string, object>(); }
                return m_changeList;
            }
        }

        public bool SkipPropertyLevelValidation
        {
            [DebuggerStepThrough()]
            get { return m_skipPropertyLevelValidation; }
            [DebuggerStepThrough()]
            set { m_skipPropertyLevelValidation = value; }
        }

        /// <summary>
        /// True if within a Enter/Exit Change Event queue
        /// </summary>
        protected bool QueuingChangeRequest
        {
            // m_queuing counts nested opens, so this stays true until EndQueuing brings the count
            // back to zero or a flush resets it.
            [DebuggerStepThrough()]
            get { return m_queuing > 0; }
        }

        /// <summary>
        /// When set to false, sets open queues in PrePropertySet and OnPropertyChanged routes names
        /// into the queue.
        /// </summary>
        public bool BlockQueuing
        {
            [DebuggerStepThrough()]
            get { return m_blockQueuing; }
            [DebuggerStepThrough()]
            set { m_blockQueuing = value; }
        }

        /// <summary>
        /// Default to null; overridden by subclasses.
        /// </summary>
        protected internal virtual EntityDHO DHO
        {
            // The base returns null and ignores sets. With a null DHO, Validate(list) checks every
            // property and RemovePropertyFromChangeList skips the unchanged flag reset.
            get { return null; }
            // ReSharper disable UnusedParameter.Local
            set { }
            // ReSharper restore UnusedParameter.Local
        }

        #endregion

        #region Events To Raise

        /// <summary>
        /// Raised by FlushAndResetChangeEventQueue with the whole list of queued names. While it
        /// has subscribers, the flush raises no individual PropertyChanged events for those names.
        /// </summary>
        public event BatchPropertyChangeEventHandler BatchPropertyChange
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_batchPropertyChangeEventHandler = SafeDelegate.CombineUnique(m_batchPropertyChangeEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_batchPropertyChangeEventHandler = SafeDelegate.Remove(m_batchPropertyChangeEventHandler, value);
            }
        }

        /// <summary>
        /// Raised by BeginChangeEventQueue only when the first level opens, that is while the depth
        /// is still zero.
        /// </summary>
        public event EventHandler BeginQueueMode
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_queueBeginEventHandler = SafeDelegate.CombineUnique(m_queueBeginEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_queueBeginEventHandler = SafeDelegate.Remove(m_queueBeginEventHandler, value);
            }
        }

        /// <summary>
        /// Raised at the end of every FlushAndResetChangeEventQueue, after the queued names have
        /// been delivered.
        /// </summary>
        public event EventHandler EndQueueMode
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_queueEndEventHandler = SafeDelegate.CombineUnique(m_queueEndEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_queueEndEventHandler = SafeDelegate.Remove(m_queueEndEventHandler, value);
            }
        }

        /// <summary>
        /// Raised through NotifyPropertyChanged, either immediately from OnPropertyChanged or once
        /// per queued name during a flush with no batch subscribers.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_propertyChangedEventHandler = SafeDelegate.CombineUnique(m_propertyChangedEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_propertyChangedEventHandler = SafeDelegate.Remove(m_propertyChangedEventHandler, value);
            }
        }

        /// <summary>
        /// Called only while a queue is open. When the property that opened the queue posts, one
        /// level is closed; any other name is appended. For a queue opened by "Name": posting
        /// "Total" gives ["Name","Total"], posting "" gives [""], then "Age" is dropped, and
        /// posting "Name" ends the level. The list does not remove duplicates, so a name posted
        /// twice is announced twice.
        /// </summary>
        private void CheckQueueAfterPost(string propertyName)
        {
            // Check regular close of queue
            if ((propertyName != String.Empty) && (propertyName == m_queuingProperty))
            {
                this.EndQueuing();
                return;
            }

            // If aleady notificed, drop until needed.
            if ((!m_changesQueue.Contains(String.Empty)))
            {
                // An empty name means every property changed, so the specific names already queued
                // are redundant and are discarded.
                if (propertyName == String.Empty)
                {
                    // Provide global notification - but skip others in queue.
                    m_changesQueue.Clear();
                }
                m_changesQueue.Add(propertyName);
            }

        }

        /// <summary>
        /// Three outcomes, in this order: blocked events are dropped, an open queue absorbs the
        /// name, otherwise PropertyChanged is raised at once.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (m_blockChangeEvents) { return; }

            // Check for queue to BLOCK.
            if (!BlockQueuing)
            {
                if ((QueuingChangeRequest))
                {
                    CheckQueueAfterPost(propertyName);
                    return;
                }
            }

            // Notify
            this.NotifyPropertyChanged(propertyName);
        }

        /// <summary>
        /// Only the outermost close flushes. With a depth of 2, the first call leaves 1 and
        /// returns; the second reaches 0 and flushes.
        /// </summary>
        private void EndQueuing()
        {
            m_queuing--;
            if (m_queuing > 0) { return; }

            // Call Queued Changes
            this.FlushAndResetChangeEventQueue();
        }

        /// <summary>
        /// Skips the blocking and queuing checks on purpose, so that the flush can deliver names it
        /// has already queued.
        /// </summary>
        private void NotifyPropertyChanged(string propertyName)
        {
            if (m_propertyChangedEventHandler != null)
            {
                m_propertyChangedEventHandler.InvokeSafe(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion

        #region Validation Implementation

        // See http://msdn.microsoft.com/en-us/library/ms229011.aspx for Custom EventArgs
        public event ValidatingEventHandler Validating
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_validatingEventHandler = SafeDelegate.CombineUnique(m_validatingEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_validatingEventHandler = SafeDelegate.Remove(m_validatingEventHandler, value);
            }
        }

        /// <summary>
        /// Raised by Validate(list) after its attribute pass, with the same problem list, so that
        /// handlers can add problems of their own before HadNoErrors is read.
        /// </summary>
        protected virtual void OnValidating(ValidationProblemList problemList)
        {
            if (m_validatingEventHandler != null)
            {
                m_validatingEventHandler.InvokeSafe(this, new ValidatingEventArgs(this, problemList));
            }
        }

        // See http://msdn.microsoft.com/en-us/library/ms229011.aspx for Custom EventArgs
        public event ValidatingPropertyEventHandler ValidatingProperty
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_validatingPropertyEventHandler = SafeDelegate.CombineUnique(m_validatingPropertyEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_validatingPropertyEventHandler = SafeDelegate.Remove(m_validatingPropertyEventHandler, value);
            }
        }

        /// <summary>
        /// While PrePropertySet runs, this object still holds the old value, so handlers are given
        /// a clone with the candidate value already set. The clone is built only when a handler
        /// exists.
        /// </summary>
        protected virtual void OnValidatingProperty(string propertyName, object value, ValidationProblemList problemList)
        {
            if (m_validatingPropertyEventHandler != null)
            {
                // Don't expose backing data
                ValidatingComponent testClone = (ValidatingComponent)this.CreateValidationClone(propertyName, value);
                m_validatingPropertyEventHandler.InvokeSafe(this, new ValidatingPropertyEventArgs(this, propertyName, testClone, problemList));
            }
        }

        // See http://msdn.microsoft.com/en-us/library/ms229011.aspx for Custom EventArgs
        public event ValidationProblemEventHandler ValidationProblemEvent
        {
            add
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_validationProblemEventHandler = SafeDelegate.CombineUnique(m_validationProblemEventHandler, value);
            }
            remove
            {
                // CheckForNullReference, CombineUnique both guard against adding more than one copy of the item.
                Helpers.CheckForNullReference(value, "value");
                m_validationProblemEventHandler = SafeDelegate.Remove(m_validationProblemEventHandler, value);
            }
        }

        /// <summary>
        /// Every problem a validation method returns passes through here. With no subscribers it is
        /// added directly; otherwise handlers see it on a clone holding the candidate value, and it
        /// is added unless a handler sets CancelProblem.
        /// </summary>
        protected virtual void OnValidationProblem(string propertyName, object value, ValidationProblemList problemList, ValidationProblem problem)
        {
            if (m_validationProblemEventHandler != null)
            {
                // Don't expose backing data
                ValidatingComponent testClone = (ValidatingComponent)this.CreateValidationClone(propertyName, value);

                // Allow subscribers to effect the problem list by canceling or adding problems.
                ValidationProblemEventArgs e = new ValidationProblemEventArgs(this, propertyName, testClone, problemList, problem);
                m_validationProblemEventHandler.InvokeSafe(this, e);

                if (!e.CancelProblem)
                {
                    problemList.Add(problem);
                }
            }
            else
            {
                problemList.Add(problem);
            }
        }

        #endregion

        #region Change Event Queuing Methods

        /// <summary>
        /// Opens a nameless level, but only when no property-opened queue is active; otherwise the
        /// call does nothing. It is paired with the parameterless EndChangeEventQueue, which has
        /// the same guard.
        /// </summary>
        protected void BeginChangeEventQueue()
        {
            if (m_queuingProperty == string.Empty)
            {
                BeginChangeEventQueue(null);
            }
        }

        /// <summary>
        /// BeginQueueMode fires only on the first level. A non-null name replaces m_queuingProperty
        /// and is queued immediately, so the opening property is announced at flush even though its
        /// own post only closes the level.
        /// </summary>
        protected void BeginChangeEventQueue(string propertyName)
        {
            // Start Queueing only 
            if (!this.QueuingChangeRequest)
            {
                if (m_queueBeginEventHandler != null)
                {
                    m_queueBeginEventHandler.InvokeSafe(this, new EventArgs());
                }
            }

            // Queue it
            m_queuing++;
            if (propertyName != null)
            {
                m_queuingProperty = propertyName;
                m_changesQueue.Add(propertyName);
            }
        }

        /// <summary>
        /// A queue opened by a property set is closed by CheckQueueAfterPost when that property
        /// posts, so this call leaves it alone.
        /// </summary>
        protected void EndChangeEventQueue()
        {
            if (m_queuingProperty != string.Empty) { return; }

            this.EndQueuing();
        }

        /// <summary>
        /// Closes every level at once, whatever the depth, then delivers the queue and clears the
        /// opening property name before EndQueueMode is raised.
        /// </summary>
        protected void FlushAndResetChangeEventQueue()
        {
            m_queuing = 0;

            // Raise
            if (m_batchPropertyChangeEventHandler != null)
            {
                // The list is swapped out before the batch handlers run, so any names queued by
                // those handlers go into the new list instead of the one being delivered.
                List<string> queue = m_changesQueue;
                m_changesQueue = new List<string>();
                m_batchPropertyChangeEventHandler.Invoke(this, new BatchPropertyChangeEventArgs(queue));
            }
            else
            {
                // Go through one by one
                foreach (string propName in m_changesQueue)
                {
                    // The names are raised in queue order, including an empty name, which
                    // PropertyChanged subscribers receive as a notice that every property changed.
                    this.NotifyPropertyChanged(propName);
                }

                m_changesQueue.Clear();
            }

            m_queuingProperty = String.Empty;

            if (m_queueEndEventHandler != null)
            {
                m_queueEndEventHandler.Invoke(this, new EventArgs());
            }
        }

        #endregion

        #region Validation Methods

        /// <summary>
        /// Sets the copy's property through its setter, which may be non-public, rather than
        /// working out how to reset the value. The property is looked up by name among public
        /// properties of the runtime type, so a name not found there gives a null prop.
        /// </summary>
        protected virtual object CreateValidationClone(string propertyName, object value)
        {
            ValidatingComponent copy = (ValidatingComponent)this.Clone();

            // Get use to set the value; easier than trying to figure out if we need to reset the value
            PropertyInfo prop = this.GetType().GetProperty(propertyName);
            MethodInfo setter = prop.GetSetMethod(true);

            // Do the deed
            setter.Invoke(copy, new object[] { value });

            return copy;
        }

        /// <summary>
        /// Re-points where changes are reported after construction. Any non-null parent also makes
        /// TrackChanges follow that parent and makes setting TrackChanges throw.
        /// </summary>
        public void SetParentInfo(ITracksChanges parent, string parentPropertyName)
        {
            m_parent = parent;
            m_parentPropertyName = parentPropertyName;
        }

        /// <summary>
        /// Called by PostPropertySet for every named post when tracking is off, and only while the
        /// change list has entries when tracking is on.
        /// </summary>
        protected internal virtual void MarkAsDirty()
        {
            // Do Nothing!  Overridden by subclasses.
        }

        /// <summary>
        /// Runs first in PrePropertySet; an override that throws refuses the set before validation,
        /// change tracking or any parent notice happens.
        /// </summary>
        protected virtual void CanSetProperty(string propertyName)
        {
            // Do Nothing!  Overridden by subclasses.
        }

        /// <summary>
        /// Re-posts each property that declared DependsOn for propName, passing its current value
        /// read through the cached getter. Because PostPropertySet ends by calling back here,
        /// chains cascade: if C depends on B and B on A, setting A posts B, then C. Edges for a
        /// type exist only once CollectPropertyValidationsFor has run for it, and the circular
        /// checks there keep this recursion finite.
        /// </summary>
        private void DependenciesPostPropertySet(string propName)
        {
            Type myType = GetType();

            if (DependentProperties.ContainsKey(myType))
            {
                Dictionary<string, Dictionary<string, MethodInfo>> props = DependentProperties[myType];
                if (props.ContainsKey(propName))
                {
                    Dictionary<string, MethodInfo> affectedProps = props[propName];
                    foreach (KeyValuePair<string, MethodInfo> item in affectedProps)
                    {
                        object changedValue = null;
                        if (item.Value != null)
                        {
                            changedValue = item.Value.Invoke(this, null);
                        }
                        PostPropertySet(item.Key, changedValue);
                    }
                }
            }
        }

        /// <summary>
        /// The throwing steps, CanSetProperty and validation, run before UpdateChangeList, so a
        /// rejected value leaves the change list, the parent and the queue untouched. Opening a
        /// queue here is matched by the close in CheckQueueAfterPost when PostPropertySet posts the
        /// same name. Example, with BlockQueuing false: setting Name opens depth 1 with "Name"
        /// queued; posting "Name" ends the level and the flush announces Name.
        /// </summary>
        protected internal virtual void PrePropertySet(string propertyName, object currentValue, object value)
        {
            // PrePropertySet can throw exceptions!
            this.CanSetProperty(propertyName);
            // Property Level Validate
            this.ValidateForPropertySet(propertyName, value);

            // Create list of values
            this.UpdateChangeList(propertyName, currentValue, value);

            // NOTE: We do not notifiy of changes until the setter property is completely done, this permits validation to
            // complete prior to events being picked up.
            if (this.Parent != null)
            {
                this.Parent.ChildPropertyIsChanging(this.ParentPropertyName, this);
            }

            // BLOCK logic again!
            if (!BlockQueuing)
            {
                // A set of another property while a queue is open adds no level, and its post only
                // appends its name. A nested set of the opening property adds a level that its own
                // post closes again.
                if (!this.QueuingChangeRequest || m_queuingProperty == propertyName)
                {
                    this.BeginChangeEventQueue(propertyName);
                }
            }
        }

        /// <summary>
        /// An empty name skips dirtying and the parent child-change notice but is still announced.
        /// With tracking on, dirtying happens only while differences remain, so setting a value
        /// back to its original, which empties the list in UpdateChangeList, does not mark the
        /// object dirty.
        /// </summary>
        protected internal virtual void PostPropertySet(string propertyName, object changedValue)
        {
            // Already validated within pre, and internally notified within UpdateChangeList
            if (string.Empty != propertyName)
            {
                if (!TrackChanges)
                {
                    this.MarkAsDirty();
                }
                else
                {
                    if ((m_changeList != null) && (m_changeList.Count != 0))
                    {
                        this.MarkAsDirty();
                    }
                }

                if (this.Parent != null)
                {
                    this.Parent.ChildPropertyChanged(this.ParentPropertyName, this);
                }
            }

            // Notify subscribers.  If we are Queuing events, we only send the one containing the name 
            // pushed on the queue.  Flush will send notice for that last one
            this.OnPropertyChanged(propertyName);
            if (this.Parent != null)
            {
                // The parent then posts its own property holding this child, which announces that
                // property on the parent and repeats the same steps one level up.
                this.Parent.PostPropertySet(this.ParentPropertyName, this);
            }

            // Circular DEPENDENCY Queue
            this.DependenciesPostPropertySet(propertyName);
        }

        #endregion

        #region Change Tracking Methods

        /// <summary>
        /// A child resolves this through each ancestor up to the root, whose own flag decides.
        /// </summary>
        public virtual bool TrackChanges
        {
            get
            {
                bool trackChanges = m_trackChanges;
                if (this.Parent != null)
                {
                    trackChanges = this.Parent.TrackChanges;
                }
                return trackChanges;
            }
            set
            {
                if (Parent != null)
                {
                    throw new InvalidOperationException("You cannot set TrackChanges on a child object.");
                }

                m_trackChanges = value;
            }
        }

        /// <summary>
        /// Reads the field directly, so an object never tracked, or one whose list was emptied,
        /// reports false.
        /// </summary>
        public virtual bool IsModified
        {
            get
            {
                return ((TrackChanges) && ((m_changeList != null) && (!(0 == m_changeList.Count))));
            }
        }

        /// <summary>
        /// Replays a source's recorded originals onto this object. Plain values are copied by
        /// reference, not cloned. Child entries are mapped to this object's own child of the same
        /// property name, which then copies from the source child, so a matching readable property
        /// returning ITracksChanges has to exist.
        /// </summary>
        public virtual void CopyChangeListFrom(ITracksChanges source)
        {
            ValidatingComponent vbSource = source as ValidatingComponent;
            if (vbSource.m_changeList != null)
            {
                foreach (var item in vbSource.m_changeList)
                {
                    string key = item.Key;
                    object value = item.Value;
                    ITracksChanges itcValue = value as ITracksChanges;
                    if (itcValue == null)
                    {
                        this.ChangeList[key] = value;
                    }
                    else
                    {
                        ITracksChanges itcNew = (ITracksChanges)this.GetPropertyValueByName(key);
                        this.ChangeList[key] = itcNew;

                        itcNew.CopyChangeListFrom(itcValue);
                    }
                }
            }
        }

        /// <summary>
        /// The null check comes first so that asking does not create a list through the ChangeList
        /// property.
        /// </summary>
        public virtual bool HasPropertyChanged(string propertyName)
        {
            if (m_changeList == null) return false;
            return ChangeList.ContainsKey(propertyName);
        }

        #region ITracksChanges Interface Implementation

        /// <summary>
        /// The explicit interface members forward to the protected virtual ones, so parents and
        /// children calling through ITracksChanges reach subclass overrides.
        /// </summary>
        void ITracksChanges.MarkAsDirty()
        {
            this.MarkAsDirty();
        }

        void ITracksChanges.PostPropertySet(string propertyName, object changedValue)
        {
            this.PostPropertySet(propertyName, changedValue);
        }

        void ITracksChanges.PrePropertySet(string propertyName, object currentValue, object value)
        {
            this.PrePropertySet(propertyName, currentValue, value);
        }

        void ITracksChanges.ValidateForPropertySet(string propertyName, object value)
        {
            this.ValidateForPropertySet(propertyName, value);
        }

        /// <summary>
        /// Only forwards the notice upward, and only while tracking; this object's own change list
        /// is not touched here.
        /// </summary>
        public virtual void ChildPropertyIsChanging(string propertyName, ITracksChanges child)
        {
            if ((this.TrackChanges) && (this.Parent != null))
            {
                this.Parent.ChildPropertyIsChanging(this.ParentPropertyName, this);
            }
        }

        /// <summary>
        /// A modified child is recorded under its property name only if no entry exists yet, so an
        /// original value stored earlier by UpdateChangeList is kept. When the child is no longer
        /// modified, its entry is removed. Either way the notice continues to this object's parent.
        /// </summary>
        public virtual void ChildPropertyChanged(string propertyName, ITracksChanges child)
        {
            if (this.TrackChanges)
            {
                if (child.IsModified)
                {
                    if (!this.ChangeList.ContainsKey(propertyName))
                    {
                        this.ChangeList[propertyName] = child;
                    }
                }
                else
                {
                    this.RemovePropertyFromChangeList(propertyName);
                }

                if (this.Parent != null)
                {
                    this.Parent.ChildPropertyChanged(this.ParentPropertyName, this);
                }
            }
        }

        /// <summary>
        /// Dropping the last entry nulls the list, so IsModified becomes false. A DHO that reports
        /// IsModified is then set back to unchanged as well.
        /// </summary>
        protected void RemovePropertyFromChangeList(string propertyName)
        {
            if (m_changeList != null && m_changeList.ContainsKey(propertyName))
            {
                m_changeList.Remove(propertyName);
                if (m_changeList.Count == 0)
                {
                    m_changeList = null;

                    // Remove flag saying we are modified
                    if ((DHO != null) && (DHO.IsModified))
                    {
                        DHO.IsUnchanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Every value that is itself change-tracking is cleared first, so nested children lose
        /// their lists too before this list is dropped.
        /// </summary>
        public virtual void ClearChangeList()
        {
            if (m_changeList != null)
            {
                foreach (object o in m_changeList.Values)
                {
                    ITracksChanges child = o as ITracksChanges;
                    if (child != null)
                    {
                        child.ClearChangeList();
                    }
                }
                m_changeList = null;
            }
        }

        /// <summary>
        /// The value returned is the one UpdateChangeList stored at the first change, a clone where
        /// the value was ICloneable, or the child reference for child properties. The found-or-not
        /// result is also kept for DidOriginalGetSet.
        /// </summary>
        protected bool GetOriginalFieldValue(string propertyName, out object originalValue)
        {
            bool retVal = false;
            originalValue = null;

            if ((this.HasPropertyChanged(propertyName)))
            {
                retVal = true;
                originalValue = ChangeList[propertyName];
            }

            m_didOriginalGetSet = retVal;
            return retVal;
        }

        /// <summary>
        /// Marked NonSerialized, so the flag is left out of serialization.
        /// </summary>
        [NonSerialized]
        private bool m_didOriginalGetSet;

        /// <summary>
        /// Whether the last GetOriginalFieldValue call found a recorded original value.
        /// </summary>
        protected bool DidOriginalGetSet
        {
            get { return m_didOriginalGetSet; }
        }

        /// <summary>
        /// Reads the property by reflection on each call, because PropertyBindingInfoFor keeps no
        /// cache. An unknown or non-public property name yields null instead of an error.
        /// </summary>
        protected virtual object GetPropertyValueByName(string propertyName)
        {
            PropertyBindingInfo rtn = PropertyBindingInfoFor(this, propertyName);
            object value = null;
            if (rtn != null)
            {
                value = rtn.Getter.Invoke(this, null);
            }

            return value;
        }

        /// <summary>
        /// Stores only the first value passed in.
        /// </summary>
        protected virtual void UpdateChangeList(string propertyName, object currentValue, object newValue)
        {
            // Only the first change of each property stores anything new. Later changes either
            // leave the entry alone or remove it when the value has returned to the original.
            if (!this.TrackChanges) return;

            if (!ChangeList.ContainsKey(propertyName))
            {
                // Store the current value
                object temp = currentValue;
                // A non-child ICloneable value is cloned so that later mutation of the live object
                // cannot alter the recorded original. Child objects are kept by reference, because
                // their own change lists track their state.
                if ((currentValue != null) && (!(currentValue is ITracksChanges)))
                {
                    ICloneable clone = currentValue as ICloneable;
                    if (clone != null)
                    {
                        temp = clone.Clone();
                    }
                }
                ChangeList[propertyName] = temp;
            }
            else // The property exists as a change already
            {
                // Once the entry exists, a child value clears it only when the new child reports
                // no modifications.
                ITracksChanges child = newValue as ITracksChanges;
                if (child != null)
                {
                    // If this child wasn't modified, but its property exists in the change list, remove it
                    if (!child.IsModified && ChangeList.ContainsKey(propertyName))
                    {
                        this.RemovePropertyFromChangeList(propertyName);
                    }
                }
                else
                {
                    // newValue isn't a child, so check if it's equal to the initial value
                    object initial = ChangeList[propertyName];

                    // Just check reference equality for null values
                    if (newValue == null)
                    {
                        if (initial == null)
                        {
                            this.RemovePropertyFromChangeList(propertyName);
                        }
                    }
                    // If we aren't dealing with null values, check if the equality says we're reset to match the initial value
                    else if (newValue.Equals(initial))
                    {
                        this.RemovePropertyFromChangeList(propertyName);
                    }
                }
            }
        }

        #endregion

        #endregion

        #region Validation Methods

        /// <summary>
        /// When validation is skipped, the per-type reflection data is still built, which also
        /// fills the dependency map that DependenciesPostPropertySet needs for this type.
        /// </summary>
        protected internal void ValidateForPropertySet(string propertyName, object value)
        {
            if (!this.SkipPropertyLevelValidation)
            {
                ValidationProblemList problemList = new ValidationProblemList();
                if (!ValidateProperty(propertyName, value, problemList))
                {
                    // The exception carries the whole list, so every problem found for the
                    // property is reported together.
                    throw new ValidationException(problemList);
                }
            }
            else
            {
                AllPropertyValidationsFor(this.GetType());
            }
        }

        /// <summary>
        /// The caller's list is appended to, and the result is that list's HadNoErrors, so problems
        /// already in the list before the call also count. The checks for the property run in the
        /// sorted order of the cached array, and after them the ValidatingProperty event may add
        /// more problems.
        /// </summary>
        protected bool ValidateProperty(string propertyName, object value, ValidationProblemList problemList)
        {
            if ((Log.IsDebugEnabled) && (Logger.IsCategoryEnabled(LogCategory.FrameworkTraceCategory)))
            {
                Log.DebugFormat(LogCategory.FrameworkTraceCategory, "Validating property {0} for value {1}", propertyName, value);
            }

            Helpers.CheckForNullReference(propertyName, "propertyName");
            Helpers.CheckForNullReference(problemList, "problemList");

            // Validation Attributes
            PropertyValidationInfo[] allAttributes = AllPropertyValidationsFor(GetType());
            if (allAttributes != null)
            {
                foreach (PropertyValidationInfo pvi in allAttributes)
                {
                    if (pvi.PropertyName == propertyName)
                    {
                        ValidationMethodAttribute validation = pvi.ValidationAttribute;

                        ValidationProblem problem = null;
                        // A precompiled delegate is used when one is present. Otherwise the method
                        // found by GetValidationMethod is invoked with the same four arguments.
                        if (pvi.ValidationDelegate != null)
                        {
                            problem = pvi.ValidationDelegate(this, pvi.PropertyName, value, validation);
                        }
                        else
                        {
                            // We don't know the return type, so use this style
                            object[] args = new object[] { this, pvi.PropertyName, value, pvi.ValidationAttribute };
                            // A return value that is not a ValidationProblem becomes null and is
                            // treated as no problem.
                            problem = pvi.ValidationMethod.Invoke(this, args) as ValidationProblem;
                        }
                        if (problem != null)
                        {
                            OnValidationProblem(pvi.PropertyName, value, problemList, problem);
                        }
                    }
                }
            }

            OnValidatingProperty(propertyName, value, problemList);

            return problemList.HadNoErrors;
        }

        /// <summary>
        /// Throws with the full list when Validate(list) reports errors; it returns quietly
        /// otherwise.
        /// </summary>
        public void Validate()
        {
            ValidationProblemList problemList = new ValidationProblemList();
            if (!this.Validate(problemList))
            {
                throw new ValidationException(problemList);
            }
        }

        /// <summary>
        /// The attribute pass runs here only when SkipPropertyLevelValidation is true, since
        /// otherwise each set was already checked. The Validating event is raised only inside that
        /// pass, so it is not raised when checks are not skipped or the type has no resolvable
        /// validation attributes.
        /// </summary>
        public virtual bool Validate(ValidationProblemList problemList)
        {
            if ((Log.IsDebugEnabled) && (Logger.IsCategoryEnabled(LogCategory.FrameworkValidationCategory)))
            {
                Log.DebugFormat(LogCategory.FrameworkValidationCategory, "Validating {0} (from base method)", GetType().Name);
            }

            Helpers.CheckForNullReference(problemList, "problemList");

            if (this.SkipPropertyLevelValidation)
            {
                // Check that the atttribute's class is my type--constructed to allow override by derived classes.
                Type myType = GetType();

                // Validate Properties with Attributes - Check for attribute on all properties
                PropertyValidationInfo[] allAttribInfo = AllPropertyValidationsFor(myType);
                if (allAttribInfo != null)
                {
                    foreach (PropertyValidationInfo info in allAttribInfo)
                    {
                        // NOTE: We only validate loaded properties for now.
                        if ((DHO == null) || (DHO.IsAdded) || (DHO.IsPropertyLoaded(info.PropertyName)))
                        {
                            object value = info.Getter.Invoke(this, null);

                            ValidationMethodAttribute vm = info.ValidationAttribute;
                            ValidationProblem problem = null;

                            if (info.ValidationDelegate != null)
                            {
                                problem = info.ValidationDelegate(this, info.PropertyName, value, vm);
                            }
                            else
                            {
                                // We don't know the return type, so use this style
                                object[] args = new object[] { this, info.PropertyName, value, info.ValidationAttribute };
                                problem = info.ValidationMethod.Invoke(this, args) as ValidationProblem;
                            }

                            if (problem != null)
                            {
                                OnValidationProblem(info.PropertyName, value, problemList, problem);
                            }
                        }
                    }

                    OnValidating(problemList);
                }
            }

            return problemList.HadNoErrors;
        }

        /// <summary>
        /// Interface callers get a fresh binding for this object's runtime type.
        /// </summary>
        PropertyBindingInfo IValidateable.PropertyBindingInfoFor(string propertyName)
        {
            return PropertyBindingInfoFor(this, propertyName);
        }

        bool IValidateable.ValidateProperty(string propertyName, object value, ValidationProblemList problemList)
        {
            return ValidateProperty(propertyName, value, problemList);
        }

        #endregion

        #region Static Members

        // Logger.
        protected static Logger ClassLogger
        {
            // Created on first use and shared by every subclass whose Log property is not
            // overridden.
            get
            {
                if (object.ReferenceEquals(S_Log, null)) { S_Log = new Logger(typeof(ValidatingComponent)); }
                return S_Log;
            }
        }

        protected static Dictionary<Type, Dictionary<string, Dictionary<string, MethodInfo>>> DependentProperties
        {
            get
            {
                if (object.ReferenceEquals(S_DependentProperties, null)) { S_DependentProperties = new Dictionary<Type, Dictionary<string, Dictionary<string, MethodInfo>>>(); }
                return S_DependentProperties;
            }
        }

        protected static Hashtable PropertyBindings
        {
            get
            {
                if (object.ReferenceEquals(S_PropertyBindings, null)) { S_PropertyBindings = new Hashtable(); }
                return S_PropertyBindings;
            }
        }

        #region Utility Methods

        /// <summary>
        /// A new binding is built on every call. Only public properties are found; the getter may
        /// be non-public but the setter must be public, otherwise it is null. When no such property
        /// exists, the result is null.
        /// </summary>
        protected static PropertyBindingInfo PropertyBindingInfoFor(object target, string propertyName)
        {
            // Look for Existing
            Type targetType = target.GetType();
            PropertyBindingInfo binding = null;
            PropertyInfo prop = targetType.GetProperty(propertyName);
            if (prop != null)
            {
                MethodInfo getter = prop.GetGetMethod(true);
                MethodInfo setter = prop.GetSetMethod();

                binding = new PropertyBindingInfo(propertyName, getter, setter, null);
            }

            return binding;
        }

        // Caches Data
        private static PropertyValidationInfo[] AllPropertyValidationsFor(Type targetType)
        {
            // A missing entry and a stored null read the same, so a type without validation
            // attributes is scanned again on each lookup. Repeating the scan adds no duplicate
            // dependency edges, because dependents are keyed by name.
            PropertyValidationInfo[] rtn = (PropertyValidationInfo[])PropertyBindings[targetType];
            if (rtn == null)
            {
                rtn = CollectPropertyValidationsFor(targetType);
            }

            return rtn;
        }

        /// <summary>
        /// Scans every public and non-public instance property that has a getter. Each
        /// ValidationMethodAttribute whose method resolves becomes one PropertyValidationInfo;
        /// attributes whose method cannot be found are skipped without error. Each
        /// DependsOnAttribute adds an edge from the named property to this one, and a check runs
        /// first so that a cycle throws.
        /// </summary>
        private static PropertyValidationInfo[] CollectPropertyValidationsFor(Type targetType)
        {
            List<PropertyValidationInfo> attribList = null;
            PropertyValidationInfo[] precompiledInfo = null;

            if (ClassLogger.IsInfoEnabled && Logger.IsCategoryEnabled(LogCategory.FrameworkInfoCategory))
            {
                ClassLogger.InfoFormat(LogCategory.FrameworkInfoCategory, "Caching PropertyBindings for {0}", targetType.Name);
            }

            // Load all DependentProperties for this targetType.
            Dictionary<string, Dictionary<string, MethodInfo>> dependentProperties = null;
            if (DependentProperties.ContainsKey(targetType))
            {
                dependentProperties = DependentProperties[targetType];
            }

            // Collect together all ValidationAttributes and their cone
            foreach (PropertyInfo prop in targetType.GetProperties(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                MethodInfo getter = prop.GetGetMethod(true);
                if (getter != null)
                {
                    MethodInfo setter = prop.GetSetMethod();

                    // COLLECT VALIDATION ATTRIBUTES
                    // CopyTo the validation list all attributes of type
                    foreach (Attribute o in prop.GetCustomAttributes(typeof(ValidationMethodAttribute), true /*inherit attributes*/))
                    {
                        ValidationMethodAttribute validation = o as ValidationMethodAttribute;
                        MethodInfo validationMethod = GetValidationMethod(validation, targetType);
                        if (validationMethod != null)
                        {
                            if (attribList == null) { attribList = new List<PropertyValidationInfo>(); }
                            attribList.Add(new PropertyValidationInfo(prop.Name, validation, getter, setter, validationMethod));
                        }
                    }

                    // COLLECT CALCULATED FIELD DEPENDENCIES
                    var dependantAttributesOnThisProperty = prop.GetCustomAttributes(typeof(DependsOnAttribute), true /*inherit attributes*/);
                    foreach (object item in dependantAttributesOnThisProperty)
                    {
                        DependsOnAttribute passiveProperty = item as DependsOnAttribute;
                        // The name is trimmed before use, so "Qty " and "Qty" refer to the same
                        // source property.
                        string passivePropName = passiveProperty.PropertyName.Trim();

                        // Check for circular dependency
                        if (IsCircularDependency(targetType, passivePropName, prop.Name))
                        {
                            // The message names the type and the property whose DependsOn would
                            // close a cycle.
                            throw new CalcFieldDependancyException(targetType.Name + '.' + prop.Name);
                        }

                        // Init our data
                        if (object.ReferenceEquals(dependentProperties, null))
                        {
                            dependentProperties = new Dictionary<string, Dictionary<string, MethodInfo>>();
                            // The new map is stored in the static dictionary at once, so circular
                            // checks for later properties in this same scan see the edges already
                            // added.
                            DependentProperties[targetType] = dependentProperties;
                        }

                        // Map - Key being property, values being set of dependent properties (precompliled)
                        Dictionary<string, MethodInfo> dependents = null;

                        // I am dependant on this primary item
                        if (dependentProperties.ContainsKey(passivePropName) && (dependentProperties[passivePropName] != null))
                        {
                            dependents = dependentProperties[passivePropName];
                        }
                        else
                        {
                            dependents = new Dictionary<string, MethodInfo>();
                            dependentProperties[passivePropName] = dependents;
                        }

                        // My name affects his too; this is a bucket of unique names.
                        if (!dependents.ContainsKey(prop.Name))
                        {
                            // Getter take no params, has no invocation target
                            dependents[prop.Name] = getter;
                        }
                    } // End for each dependant attributes
                } //End If we can get
            }//End all Properties

            if (attribList != null)
            {
                // The sorted order is the order in which ValidateProperty and Validate(list) run
                // the checks.
                attribList.Sort(); // Make stable by priority and order by postion I received
                precompiledInfo = attribList.ToArray();
            }

            // A null is stored as well when nothing was found, see AllPropertyValidationsFor.
            PropertyBindings[targetType] = precompiledInfo;

            // RETURN HERE
            return precompiledInfo;
        }

        /// <summary>
        /// Answers whether adding the edge primaryProperty to dependsOnProperty would close a loop:
        /// true if they are the same, or if primaryProperty can already be reached from
        /// dependsOnProperty. Example: Total DependsOn Subtotal adds Subtotal to Total; a later
        /// Subtotal DependsOn Total checks (Total, Subtotal), finds Total among Subtotal's
        /// dependents, and throws.
        /// </summary>
        private static bool IsCircularDependency(Type targetType, string primaryProperty, string dependsOnProperty)
        {
            bool retVal = false;

            // short circuit - you can't depend on yourself
            if (String.CompareOrdinal(primaryProperty, dependsOnProperty) == 0)
            {
                retVal = true;
            }
            else if (DependentProperties.ContainsKey(targetType))
            {
                retVal = IsCircularDependency(primaryProperty, dependsOnProperty, DependentProperties[targetType]);
            }

            return retVal;
        }

        /// <summary>
        /// A depth-first walk with no visited set. It ends because the map is kept free of cycles
        /// by running this check before every edge is added.
        /// </summary>
        private static bool IsCircularDependency(string primaryProperty, string dependsOnProperty, Dictionary<string, Dictionary<string, MethodInfo>> myDependencies)
        {
            bool retVal = false;

            // short circuit - in case we've got two here (should never happen)
            if (String.CompareOrdinal(primaryProperty, dependsOnProperty) == 0)
            {
                retVal = true;
            }
            else if (myDependencies.ContainsKey(dependsOnProperty))
            {
                Dictionary<string, MethodInfo> dependancies = myDependencies[dependsOnProperty];
                foreach (KeyValuePair<string, MethodInfo> item in dependancies)
                {
                    string nextProperty = item.Key;
                    if (IsCircularDependency(primaryProperty, nextProperty, myDependencies))
                    {
                        retVal = true;
                        break;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks for a method taking (ValidatingComponent, string, object,
        /// ValidationMethodAttribute): an instance method on the scanned type, or a static one on
        /// the attribute's ClassType when IsStaticMethod is set, public or not. A null result makes
        /// the scan drop that attribute.
        /// </summary>
        internal static MethodInfo GetValidationMethod(MethodBaseAttribute methodAttr, Type classType)
        {
            // This definition must match ValidationMethod delegate definition
            Type[] parms = new Type[] { typeof(ValidatingComponent), typeof(string), typeof(object), typeof(ValidationMethodAttribute) };

            // We have to link to an instance
            BindingFlags flags = BindingFlags.Instance;

            // We should search for static methods
            if (methodAttr.IsStaticMethod)
            {
                flags = BindingFlags.Static;
                classType = methodAttr.ClassType;
            }

            flags = flags | BindingFlags.Public | BindingFlags.NonPublic;

            MethodInfo validationMethod = classType.GetMethod(methodAttr.MethodName, flags, null, parms, null);

            return validationMethod;
        }

        #endregion

        #endregion

        #region IMergeable Support

        /// <summary>
        /// The base refuses to merge and throws with the runtime type name, so any type that takes
        /// part in merging must override this.
        /// </summary>
        public virtual void Merge(object fromDisk, bool throwIfMergeRequired)
        {
            // Default behavior is to not support merge - let ValidatingComponents be merged parentally or override the Merge method.
            throw new System.Exception("Must override the Merge method to implement merging: " + this.GetType().ToString());
        }

        /// <summary>
        /// The base is a no-op hook.
        /// </summary>
        public virtual void PerformSpecialMerging(object fromDisk, bool throwIfMergeRequired)
        {
            // Defaults to nothing.
        }

        #endregion
    }
}
