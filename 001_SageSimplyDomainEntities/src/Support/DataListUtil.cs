/*
 * Reconciles a stored entity list with the lines of a data grid, then persists the differences.
 * Each grid line yields its entity through IEntityNest, and keys compared through KeyAsBaseType
 * sort the entities into inserts, modified updates and deletions. Each entity is removed from
 * entityList as it is sorted. Inserts are saved first, then updates, and deletions are deleted
 * last; the inserted and deleted lists go back through the out parameters.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;

namespace Sage.Simply.Domain.Entities.Support
{
    public static class DataListUtil
    {

        public static void MergeListAndSave(IBasicList entityList, IBasicList dataGridLines, 
            out IBasicList addedEntities, out IBasicList deletedEntities)
        {
            BasicList<SimplyEntity> entitiesToInsert = new BasicList<SimplyEntity>();
            BasicList<SimplyEntity> entitiesToUpdate = new BasicList<SimplyEntity>();
            BasicList<SimplyEntity> entitiesToRemove = new BasicList<SimplyEntity>();

            // First pass over the grid; a line with no entity is skipped.
            foreach (IEntityNest node in dataGridLines)
            {
                SimplyEntity entity = node.GetEntity();

                if (entity != null)
                {
                    bool entityExists = false;
                    foreach (SimplyEntity c in entityList)
                    {
                        // Existence is decided by key equality, not by reference, so any grid
                        // entity whose key is already in entityList counts as existing.
                        if (c.KeyAsBaseType.Equals(entity.KeyAsBaseType))
                        {
                            entityExists = true;
                            break;
                        }
                    }

                    if (entityExists)
                    {
                        // An existing entity that is not modified lands in no list and is not
                        // saved.
                        if (entity.IsModified)
                        {
                            // Entity has been modified, so we remove it from the entityList
                            // and save in a separate list.
                            entityList.Remove(entity);
                            entitiesToUpdate.Add(entity);
                        }
                    }
                    else
                    {
                        // A grid entity whose key is not in entityList is expected to be in the
                        // Added state, and the assertion checks this before it is queued for
                        // insert.
                        SimplyAssert.IsTrue(entity.IsAdded, "The Entity object to be inserted does not have the correct EntityState of 'Added'");

                        //
                        // We add a new entity, so remove it from the main entityList
                        // and save in a separate list.
                        //
                        entityList.Remove(entity);
                        entitiesToInsert.Add(entity);
                    }
                }
            }

            // The second pass walks entityList backwards, so removing an item inside the loop does
            // not shift the indices still to be visited.
            for (int i = entityList.Count - 1; i >= 0; i--)
            {
                SimplyEntity entity = (SimplyEntity) entityList[i];

                // rowExists starts true and is cleared when a grid line carries the same key, so
                // it ends true only for entities missing from the grid.
                bool rowExists = true;
                foreach (IEntityNest node in dataGridLines)
                {
                    SimplyEntity t = node.GetEntity();

                    if ((t != null) &&
                        entity.KeyAsBaseType.Equals(t.KeyAsBaseType))
                    {
                        rowExists = false;
                        break;
                    }
                }

                if (rowExists)
                {
                    // If we got here then we have an entity that does not appear anywhere in 
                    // the grid, so it must have been deleted.

                    entityList.Remove(entity);
                    entitiesToRemove.Add(entity);
                }
            }

            // Inserts are saved first, then updates, and deletions run last.
            foreach (SimplyEntity t in entitiesToInsert)
            {
                t.Save();
            }

            foreach (SimplyEntity t in entitiesToUpdate)
            {
                t.Save();
            }

            foreach (SimplyEntity t in entitiesToRemove)
            {
                t.Delete();
            }

            // Updated entities are saved but are not handed back to the caller.
            addedEntities = entitiesToInsert;
            deletedEntities = entitiesToRemove;
        }
    }

}
