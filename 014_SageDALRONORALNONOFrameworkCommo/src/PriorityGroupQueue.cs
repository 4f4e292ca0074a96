using System;
using System.Collections;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
    /// <summary>
    /// Priority queueing system.  PriorityGroupQueue is a queueing system in which
    /// each of the items is added to groups of queues, and some of those queues
    /// are processed first.
    /// 
    /// The group that most recently received an item is moved to the front and is
    /// retrieved first; all items in that group are removed before any items are
    /// retrieved from the next group.
    /// </summary>
    public class PriorityGroupQueue
    {
        #region enum

        /// <summary>
        /// The internal group queue's can be configured to act as a FIFO ( first in, first out ),
        /// or LIFO ( last in, first out).
        /// </summary>
        public enum GroupType
        {
            FIFO,
            LIFO
        }

        #endregion

        // IGroupQueue is presented as the collection type for the list of queues,
        // it is used internally to allow the main priority queue to use a consistent
        // interface for all stacks and queues.
        // Custom stacks and queues may be made by implementing this interface
        // 
        // As far as the main PriorityGroupQueue is concerned, they are all
        // just types of Queues
        #region interface

        private interface IGroupQueue
        {
            /// <summary>
            /// The type of group enum -- should be unique!
            /// </summary>
            Enum Group { get; }

            /// <summary>
            /// Retrieve the number of elements in this group
            /// </summary>
            int Count { get; }

            /// <summary>
            /// Add an item to the end of the queue.
            /// </summary>
            /// <param name="item"></param>
            void Enqueue(object item);

            /// <summary>
            /// Remove an item from the front of the queue.
            /// </summary>
            /// <returns>the item removed from the queue.</returns>
            object Dequeue();
        }

        #endregion

        #region GroupStack class

        // GroupStack is a LIFO, Last In First Out queue.
        private class GroupStack : Stack, IGroupQueue
        {
            /// <summary>
            /// The group value is also the key in m_TaskGroupsByGroup, so it must be stable and
            /// correctly hashed.
            /// </summary>
            private Enum m_Group;
            // These functions are abstracted here, so that the main priority queue
            // does not need to know whether it is operating on a Queue, a Stack,
            // or some other type of queue.

            /// <summary>
            /// Create a new queue -- and give it an identifyer.
            /// </summary>
            /// <param name="Group"></param>
            public GroupStack(Enum Group)
            {
                this.m_Group = Group;
            }

            #region IGroupQueue Members

            /// <summary>
            /// Accessor for the group the queue represents.
            /// </summary>
            public Enum Group
            {
                get { return m_Group; }
            }

            /// <summary>
            /// Abstraction for the stack Push function.
            /// </summary>
            /// <param name="item"></param>
            public void Enqueue(object item)
            {
                Push(item);
            }

            /// <summary>
            /// This abstraction for the stack's Pop function returns
            /// the last item pushed into the stack.
            /// </summary>
            /// <returns></returns>
            public object Dequeue()
            {
                return Pop();
            }

            #endregion
        }

        #endregion

        #region GroupQueue Class

        // GroupQueue is a wrapper for the basic queue functionality,
        // wrapped up to match the IGroupQueue interface
        private class GroupQueue : Queue, IGroupQueue
        {
            private Enum m_Group;

            /// <summary>
            /// Create a new queue -- give it an identifyer, so that functions like
            /// contains may report whether a queue contains a certain group.
            /// </summary>
            /// <param name="Group"></param>
            public GroupQueue(Enum Group)
            {
                this.m_Group = Group;
            }

            #region IGroupQueue Members

            /// <summary>
            /// Retrieve the group's identifier.
            /// </summary>
            public Enum Group
            {
                get { return m_Group; }
            }

            #endregion
        }

        #endregion

        #region data members

        /// <summary>
        /// The list is ordered with the front at index 0, which is the group that most recently
        /// received an item. It holds only groups that currently have items.
        /// </summary>
        private ArrayList m_PrioritizedTaskGroups = new ArrayList();

        private Hashtable m_TaskGroupsByGroup = new Hashtable();

        /// <summary>
        /// Only newly created group queues read this type. A group already holding items keeps the
        /// type it was created with.
        /// </summary>
        private Hashtable m_GroupTypes = new Hashtable();

        #endregion

        #region constructor

        /// <summary>
        /// Ordinary constructor for the PriorityGroupQueue class.
        /// </summary>
        public PriorityGroupQueue()
        {
        }

        #endregion

        #region methods

        /// <summary>
        /// Setup a group, and declare it as either a FIFO (first in, first out)
        /// or as LIFO (last in, first out).
        /// </summary>
        /// <param name="group"></param>
        /// <param name="groupType"></param>
        public void SetupGroup(Enum group, GroupType groupType)
        {
            m_GroupTypes[group] = groupType;
        }

        /// <summary>
        /// Enqueue an item for a particular group.
        /// </summary>
        /// <param name="group">Enumeration declaring the type of group, such as PriorityLevel.LOW</param>
        /// <param name="item">Item to be enqueued.</param>
        public void Enqueue(Enum group, object item)
        {
            IGroupQueue taskGroup = CreateGroupQueue(group);
            taskGroup.Enqueue(item);
        }

        /// <summary>
        /// Dequeue an item for the first group for which items exist.
        /// </summary>
        /// <returns></returns>
        public object Dequeue()
        {
            object item = null;
            // Emptied groups are removed as the loop passes them. Because the loop stops on a
            // non-null item, a null item that was enqueued is skipped, and the next one is
            // returned instead.
            while (m_PrioritizedTaskGroups.Count > 0 && item == null)
            {
                IGroupQueue group = m_PrioritizedTaskGroups[0] as IGroupQueue;
                if (group.Count > 0)
                    item = group.Dequeue();
                if (group.Count == 0)
                    RemoveGroupQueue(group.Group);
            }
            return item;
        }

        /// <summary>
        /// Dequeue an item for a specific group.
        /// </summary>
        /// <param name="group">Group to dequeue item from.</param>
        ///<returns>The dequeued item.</returns>
        public object Dequeue(Enum group)
        {
            object item = null;
            IGroupQueue tg = GetGroupQueue(group);
            if (null != tg)
            {
                if (tg.Count > 0)
                    item = tg.Dequeue();
                if (tg.Count == 0)
                    RemoveGroupQueue(group);
            }
            return item;
        }

        /// <summary>
        /// Clear the entire task, removing all items from all subordinate groups.
        /// </summary>
        public void Clear()
        {
            // Group types set through SetupGroup are kept after a clear.
            m_PrioritizedTaskGroups.Clear();
            m_TaskGroupsByGroup.Clear();
        }

        /// <summary>
        /// Remove a specific task group. All items are removed from the group.
        /// </summary>
        /// <param name="group">Group to remove from the priority queue.</param>
        public void Remove(Enum group)
        {
            RemoveGroupQueue(group);
        }

        /// <summary>
        /// Does the priority queue contain any items in the specific group?
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public bool Contains(Enum group)
        {
            return m_TaskGroupsByGroup.Contains(group);
        }

        /// <summary>
        /// Count the number of items in the following group.
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        public int Count(Enum group)
        {
            int count = 0;
            IGroupQueue tg = this.GetGroupQueue(group);
            if (null != tg)
                count = tg.Count;
            return count;
        }

        /// <summary>
        /// The number of pending task groups
        /// </summary>
        /// <remarks>
        /// A task group appears when an object is added
        /// to that task group and is no longer counted
        /// once a group has been emptied.
        /// </remarks>
        public int GroupCount
        {
            get { return m_PrioritizedTaskGroups.Count; }
        }

        /// <summary>
        /// Count the total number of items in the queue.
        /// </summary>
        /// <returns></returns>
        public int Count()
        {
            int count = 0;
            int _count = m_PrioritizedTaskGroups.Count;
            for (int i = 0; i < _count; i++)
            {
                IGroupQueue taskGroup = m_PrioritizedTaskGroups[i] as IGroupQueue;
                count += taskGroup.Count;
            }
            return count;
        }

        /// <summary>
        /// Internal function to implement removal of a group queue.
        /// </summary>
        /// <param name="group"></param>
        private void RemoveGroupQueue(Enum group)
        {
            // Both indexes are kept in step: the group leaves the priority list and the lookup
            // table together.
            if (m_TaskGroupsByGroup.Contains(group))
            {
                object taskGroup = m_TaskGroupsByGroup[group];
                m_PrioritizedTaskGroups.Remove(taskGroup);
                m_TaskGroupsByGroup.Remove(group);
            }
        }

        /// <summary>
        /// Retrieve a group queue identified by link, specified by the group ( an enum
        /// declaring the queue type ).
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        IGroupQueue GetGroupQueue(Enum group)
        {
            IGroupQueue taskGroup = null;
            if (m_TaskGroupsByGroup.Contains(group))
                taskGroup = m_TaskGroupsByGroup[group] as IGroupQueue;
            return taskGroup;
        }

        /// <summary>
        /// Retrieve a group's type -- either LIFO ( Last in, first out ), or 
        /// FIFO ( First in, first out ), based on the former declaration made in
        /// the SetupGroup method.
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        GroupType GetGroupType(Enum group)
        {
            // A group without a SetupGroup entry defaults to FIFO.
            GroupType groupType = GroupType.FIFO;
            if (m_GroupTypes.Contains(group))
                groupType = (GroupType)m_GroupTypes[group];
            return groupType;
        }

        /// <summary>
        /// Create a new queue identified by group, if the group has not already been
        /// created.
        /// </summary>
        /// <param name="group"></param>
        /// <returns></returns>
        IGroupQueue CreateGroupQueue(Enum group)
        {
            object taskGroup = null;
            if (m_TaskGroupsByGroup.Contains(group))
                taskGroup = m_TaskGroupsByGroup[group];
            if (taskGroup == null)
            {
                switch (GetGroupType(group))
                {
                    case GroupType.FIFO:
                        taskGroup = new GroupQueue(group);
                        break;
                    case GroupType.LIFO:
                        taskGroup = new GroupStack(group);
                        break;
                }
                m_PrioritizedTaskGroups.Insert(0, taskGroup);
                m_TaskGroupsByGroup.Add(group, taskGroup);
            }
            else if (m_PrioritizedTaskGroups.IndexOf(taskGroup) != 0)
            {
                m_PrioritizedTaskGroups.Remove(taskGroup);
                m_PrioritizedTaskGroups.Insert(0, taskGroup);
            }
            return taskGroup as IGroupQueue;
        }

        #endregion
    }
}
