/*
 * Holds DbPath items and refuses a second default one. Add checks items that arrive already
 * default, and a handler subscribed to each item's SetAsDefaultFile event checks later IsDefault
 * changes. Contains and Equals treat items with the same File as equal, and Equals also compares
 * the File of both default items.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DataObjects
{
    public delegate void ChangedEventHandler(DbPath sender);

    public class DbPathTable : List<DbPath>
    {

        /// <summary>
        /// Because this hides List.Add with new, the default check runs only when called through a
        /// DbPathTable reference.
        /// </summary>
        public new void Add(DbPath item)
        {

            if (item.IsDefault && DefaultPathItem != null)
                throw new DefaultFileAlreadyExistForBookException();


            // Subscribing routes later IsDefault changes on this item to the handler below.
            item.SetAsDefaultFile += PathItem_SetAsDefaultFile;  
            base.Add(item);

        }
        /// <summary>
        /// Runs after the sender's flag is already set; it throws only when the sender became
        /// default while another item already is.
        /// </summary>
        void PathItem_SetAsDefaultFile(DbPath sender) 
        {
            if (!sender.IsDefault)
                return;

            DbPath DefaultItem = Find(p => p.IsDefault && p != sender);

            if (DefaultItem == null)
                return;

            throw new DefaultFileAlreadyExistForBookException();
        }
        public void ClearDefaultFile() 
        {
            DbPath Path = DefaultPathItem;
            // Setting false raises the event too, but the handler returns at once for a
            // non-default sender.
            if (Path != null) Path.IsDefault = false;
        } 
        public DbPath DefaultPathItem
        {
            get
            {
                for (int i = 0; i < Count; i++)
                    if (base[i].IsDefault)
                        return base[i];

                return null;
            }

        }

        public bool Contains(DbPath item)
        {

            if (base.Contains(item))
                return true;


            foreach (DbPath Link in this)
                if (Link.File == item.File)
                    return true;

            return false;
        }

        public bool Equals(DbPathTable obj)
        {
            //make sure other side is complete in this side
            foreach (DbPath Path in obj)
                if (!Contains(Path))
                    return false;

            //make sure this side is complete in other side
            foreach (DbPath Path in this)
                if (!obj.Contains(Path))
                    return false;


            // Tables differ when exactly one side has a default item; for example, this has one
            // and obj has none, so it returns false.
            if (obj.DefaultPathItem == null && DefaultPathItem != null || obj.DefaultPathItem != null && DefaultPathItem == null)
            {
                return false;
            }
            else
            {
                if (obj.DefaultPathItem != null && DefaultPathItem != null)
                    if (obj.DefaultPathItem.File != DefaultPathItem.File)
                        return false;
            }

            return true;
        }

    }
}
