using System;
using System.Reflection;
using System.Collections;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
    /// <summary>
    /// SafeDelegate is a wrapper for System.Delegate that ensures that event notifications will not fail if the subscribing Delegate object
    /// is destroyed but not removed from the SafeDelegate's invocation list. Each SafeDelegate instance contains a combined invocation list for every wrapped 
    /// System.Delegate -- so if any of the target objects are still live when the event is raised then an event handler will be called.
    /// Failed invocations can be retrieved from the ExceptionList.
    /// 
    /// Delegate implements full method invocation so that default parameters may be used with events.
    /// </summary>
    public class SafeDelegate
    {
        /// <summary>
        /// The target is held weakly, so a subscription does not keep its subscriber alive. A
        /// collected target is skipped during invocation instead of failing.
        /// </summary>
        WeakReference m_weakReference;
        bool m_isStaticMethod;
        MethodInfo m_method;
        /// <summary>
        /// Each SafeDelegate is one node in a chain, linked to the handler added before it. The
        /// head is the newest handler, so invocation runs from newest to oldest.
        /// </summary>
        SafeDelegate m_previous = null;
        /// <summary>
        /// This table is shared by every node in one chain. It counts how many times an equal
        /// handler has been added, as defined by Equals and GetHashCode below.
        /// </summary>
        Hashtable m_delegateHash;

        /// <summary>
        /// Delegate constructor
        /// </summary>
        public SafeDelegate(Delegate realDelegate)
            : this(realDelegate, null, new Hashtable())
        {
            m_delegateHash.Add(this, 1);
        }

        ArrayList m_exceptionList = new ArrayList();

        /// <summary>
        /// The ExceptionList lists all failed invocations, if any have occurred, after an invocation of the Delegate.Invoke method.
        /// NOTE: The ExceptionList is reset upon each Delegat.Invoke method invocation.
        /// </summary>
        public System.Collections.ArrayList ExceptionList
        {
            get { return m_exceptionList; }
        }

        // assigned for chaining.  
        SafeDelegate(Delegate realDelegate, SafeDelegate previous, Hashtable delegateHash)
        {
            // A null Target marks a static method. For static handlers m_weakReference stays null,
            // and every instance access below first checks m_isStaticMethod.
            if (null == realDelegate.Target)
            {
                m_isStaticMethod = true;
            }
            else
            {
                m_weakReference = new WeakReference(realDelegate.Target);
            }
            m_method = realDelegate.Method;
            m_previous = previous;
            m_delegateHash = delegateHash;
        }

        SafeDelegate Combine(Delegate realDelegate)
        {
            // The new node becomes the head, and the caller must store the returned value as the
            // new event field.
            SafeDelegate safeDelegate = new SafeDelegate(realDelegate, this, m_delegateHash);
            AddToHash(safeDelegate);
            return safeDelegate;
        }

        SafeDelegate CombineUnique(Delegate realDelegate)
        {
            SafeDelegate safeDelegate = new SafeDelegate(realDelegate, this, m_delegateHash);
            // If an equal handler already exists, the current head is returned unchanged. The new
            // node is dropped.
            if (!m_delegateHash.ContainsKey(safeDelegate))
            {
                AddToHash(safeDelegate);
                return safeDelegate;
            }
            return this;
        }

        void AddToHash(SafeDelegate safeDelegate)
        {
            if (!m_delegateHash.ContainsKey(safeDelegate))
                m_delegateHash.Add(safeDelegate, 1);
            else
            {
                int numberAdded = (int)m_delegateHash[safeDelegate];
                numberAdded++;
                m_delegateHash[safeDelegate] = numberAdded;
            }
        }

        /// <summary>
        /// Remove the SafeDelegate handler
        /// </summary>
        /// <param name="safeDelegate">The SafeDelegate whose event handler is to be removed</param>
        public void RemoveHash(SafeDelegate safeDelegate)
        {
              // The cast throws if the handler is not in the table. When the count reaches zero,
              // the entry is removed.
              int nRemoved = (int)m_delegateHash[safeDelegate]; 
              nRemoved--;
            if (0 >= nRemoved )
                m_delegateHash.Remove(safeDelegate);
            else
                m_delegateHash[safeDelegate] = nRemoved;
        }

        // strip off this delegate... unchain the object list and return us.
        SafeDelegate Remove(Delegate realDelegate)
        {
            // A static handler matches on the method alone, whatever target realDelegate has. When
            // the head is removed, the older chain becomes the new head.
            if ((m_isStaticMethod || m_weakReference.Target == realDelegate.Target) && m_method == realDelegate.Method)
            {
                RemoveHash(this);
                return m_previous;
            }

            SafeDelegate cur = m_previous;
            SafeDelegate prev = this;
            while (null != cur)
            {
                // Only the newest matching node is unlinked. If the handler was added twice, one
                // copy remains.
                if ((cur.m_isStaticMethod || cur.m_weakReference.Target == realDelegate.Target) && cur.m_method == realDelegate.Method)
                {
                    RemoveHash(cur);
                    prev.m_previous = cur.m_previous;
                    break;
                }
                prev = cur;
                cur = cur.m_previous;
            }
            return this;
        }

        /// <summary>
        /// Invokes the each wrapped System.Delegate using the supplied parameters.
        /// </summary>
        /// <param name="args">the arguments to be supplied to the System.Delegates being invoked</param>
        public void Invoke(params object[] args)
        {
            m_exceptionList.Clear();

            SafeDelegate localNext = this;
            while (null != localNext)
            {
                // Exceptions from MethodInfo.Invoke arrive wrapped in TargetInvocationException
                // and stop the walk, so older handlers are not called.
                if (localNext.m_isStaticMethod)
                    localNext.m_method.Invoke(null, args);
                else
                    if (null != localNext.m_weakReference.Target)
                        localNext.m_method.Invoke(localNext.m_weakReference.Target, args);

                localNext = localNext.m_previous;
            }
        }

        /// <summary>
        /// Invokes the each wrapped System.Delegate, trapping any occurrences
        /// of exceptions, and adding such trapped exceptions to the ExceptionList to be retrieved after
        /// completion of an invocation.
        /// </summary>
        /// <param name="args">the arguments to be supplied to the System.Delegates being invoked</param>
        /// <exception cref="InvokeSafeException">Event handler raised an exception.  Inspect the ExceptionList property for a list of exceptions raised by the event handlers.</exception>
        public void InvokeSafe(params object[] args)
        {
            m_exceptionList.Clear();

            SafeDelegate localNext = this;
            while (null != localNext)
            {
                try
                {
                    if (localNext.m_isStaticMethod)
                        localNext.m_method.Invoke(null, args);
                    else
                        if (null != localNext.m_weakReference.Target)
                            localNext.m_method.Invoke(localNext.m_weakReference.Target, args);
                }
                catch (Exception e)
                {
                    // The TargetInvocationException wrapper is unwrapped so the list holds the
                    // handler's own exception. All handlers still run before the combined
                    // exception is thrown.
                    if (e.InnerException != null)
                        e = e.InnerException;
                    m_exceptionList.Add(e);
                }
                localNext = localNext.m_previous;
            }
            if (0 != m_exceptionList.Count)
            {
                InvokeSafeException ex = new InvokeSafeException(
                    "Event handlers threw exceptions.  Inspect the ExceptionList for a list of exceptions during invocation of event handlers.");
                // The thrown exception shares this list instance, and the next Invoke or
                // InvokeSafe call clears it.
                ex.ExceptionList = m_exceptionList;
                throw ex;
            }
        }

        /// <summary>
        /// Returns the hash code for this instance of SafeDelegate.
        /// </summary>
        /// <returns>An Int32 containing the hash code</returns>
        public override int GetHashCode()
        {
            // The hash depends on whether the target is still alive. After collection, the same
            // node hashes differently, so a later lookup in m_delegateHash can fail to find it.
            int hash = 0;
            if (null != m_weakReference)
                if (null != m_weakReference.Target)
                    hash += m_weakReference.Target.GetHashCode();
            hash ^= m_method.GetHashCode();
            return hash;
        }

        /// <summary>
        /// Determine if the provided object is equal to the current instance of SafeDelegate.
        /// </summary>
        /// <param name="obj">The object to compare to the current instance.</param>
        /// <returns>True if the object supplied is equal to the current instance, otherwise false.</returns>
        public override bool Equals(object obj)
        {
            SafeDelegate safeDelegate = obj as SafeDelegate;
            if (null == safeDelegate)
                return false;
            if (safeDelegate.m_method != m_method || safeDelegate.m_isStaticMethod != m_isStaticMethod)
                return false;
            if (safeDelegate.m_isStaticMethod && m_isStaticMethod)
                return true;
            // Instance handlers are equal only while they point at the same live target. Two
            // handlers whose targets have both been collected compare equal, since both targets
            // are null.
            return safeDelegate.m_weakReference.Target == m_weakReference.Target;
        }

        // statics implement chaining
        /// <summary>
        /// Add a new event handler to the supplied SafeDelegate.
        /// </summary>
        /// <param name="safeDelegate">the SafeDelegate to which the new event handler is added</param>
        /// <param name="realDelegate">the new event handler to be added to the SafeDelegate</param>
        /// <returns>The SafeDelegate with the new event handler</returns>
        public static SafeDelegate Combine(SafeDelegate safeDelegate, Delegate realDelegate)
        {
            // A null handler returns null and discards the existing chain rather than leaving it
            // unchanged.
            if (null == realDelegate)
                return null;

            if (null != safeDelegate)
                return safeDelegate.Combine(realDelegate);
            else
                return new SafeDelegate(realDelegate);
        }

        /// <summary>
        /// Adds a unique event handler to the SafeDelegate.  Event handlers are considered unique if they are
        /// not mateched by using the SafeDelegate.Equals method.
        /// </summary>
        /// <param name="safeDelegate">the SafeDelegate to which to add the new event handler</param>
        /// <param name="realDelegate">the new event handler to be added to the SafeDelegate</param>
        /// <returns>the SafeDelegate to which the unique event handler has been added.</returns>
        public static SafeDelegate CombineUnique(SafeDelegate safeDelegate, Delegate realDelegate)
        {
            if (null == realDelegate)
                return null;

            if (null != safeDelegate)
                return safeDelegate.CombineUnique(realDelegate);
            else
                return new SafeDelegate(realDelegate);
        }

        /// <summary>
        /// Removes the event handler from the SafeDelegate.
        /// </summary>
        /// <param name="safeDelegate">the SafeDelegate from which to remove the event handler.</param>
        /// <param name="realDelegate">the event handler to be removed</param>
        /// <returns>the SafeDelegate from which the event handler has been removed.</returns>
        public static SafeDelegate Remove(SafeDelegate safeDelegate, Delegate realDelegate)
        {
            // A null argument likewise returns null, which clears the caller's whole event field.
            if (null == realDelegate || null == safeDelegate)
                return null;

            return safeDelegate.Remove(realDelegate);
        }

    }
}
